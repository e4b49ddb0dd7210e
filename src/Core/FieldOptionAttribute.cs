/*
 * Attribute that attaches a term, an optional secondary term and an index to a field, as a
 * PropertyAttribute a custom drawer can read.
 */
using System;
using UnityEngine;

namespace Core
{
	public class FieldOptionAttribute : PropertyAttribute
	{
		public FieldOptionAttribute(int index, string term, string secondaryTerm = null)
		{
			this.Term = term;
			this.SecondaryTerm = secondaryTerm;
			this.Index = index;
		}

		/// <summary>
		/// Index falls back to 0 when only terms are given.
		/// </summary>
		public FieldOptionAttribute(string term, string secondaryTerm = null) : this(0, term, secondaryTerm)
		{
		}

		public readonly string Term;

		public readonly string SecondaryTerm;

		public readonly int Index;
	}
}
