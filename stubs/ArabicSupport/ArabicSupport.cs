// Arabic Support stand-in: the scripts import its namespace and use none of its types.
namespace ArabicSupport { }
