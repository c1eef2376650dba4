using System;
using System.Collections.Generic;

namespace QUATAZA
{
	/// <summary>
	/// Compares port names in natural order, so "COM2" comes before "COM10": runs of digits
	/// compare by value, other text without regard to case. Nulls come last.
	/// </summary>
	public class StringLogicalComparer : IComparer<string>
	{
		public static readonly StringLogicalComparer Default = new StringLogicalComparer();

		public int Compare(string x, string y)
		{
			if (x == null || y == null)
			{
				return (x == null ? 1 : 0) - (y == null ? 1 : 0);
			}
			int i = 0, j = 0;
			while (i < x.Length && j < y.Length)
			{
				int startX = i, startY = j;
				bool digits = char.IsDigit(x[i]);
				if (digits != char.IsDigit(y[j]))
				{
					return digits ? -1 : 1;
				}
				while (i < x.Length && char.IsDigit(x[i]) == digits) i++;
				while (j < y.Length && char.IsDigit(y[j]) == digits) j++;
				string partX = x.Substring(startX, i - startX), partY = y.Substring(startY, j - startY);
				int result = digits
					? decimal.Parse(partX).CompareTo(decimal.Parse(partY))
					: string.Compare(partX, partY, StringComparison.OrdinalIgnoreCase);
				if (result != 0)
				{
					return result;
				}
			}
			return (x.Length - i) - (y.Length - j);
		}
	}
}
