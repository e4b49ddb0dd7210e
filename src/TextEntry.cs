/*
 * Bundles a name, a text and an integer value as one mutable record.
 */
using UnityEngine;

public class TextEntry
{
    public string Name;
    public string Text;
    public int Value;

    public TextEntry(string Name, string Text, int Value)
    {
        this.Name = Name;
        this.Text = Text;
        this.Value = Value;
    }
}
