using System;
using System.Collections;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Orders VCG member data paths the way they read: the numbers inside the paths are compared
	/// by value (so "...[@id='2']" comes before "...[@id='10']"), the rest as text.
	/// </summary>
	public class VcgMemberDatapathComparer : IComparer
	{
		public int Compare(object x, object y)
		{
			string first = (x == null) ? string.Empty : x.ToString();
			string second = (y == null) ? string.Empty : y.ToString();
			int i = 0;
			int j = 0;
			while (i < first.Length && j < second.Length)
			{
				if (Char.IsDigit(first[i]) && Char.IsDigit(second[j]))
				{
					int startFirst = i;
					int startSecond = j;
					while (i < first.Length && Char.IsDigit(first[i]))
						i++;
					while (j < second.Length && Char.IsDigit(second[j]))
						j++;
					long numberFirst = Int64.Parse(first.Substring(startFirst, i - startFirst));
					long numberSecond = Int64.Parse(second.Substring(startSecond, j - startSecond));
					if (numberFirst != numberSecond)
						return numberFirst < numberSecond ? -1 : 1;
				}
				else
				{
					if (first[i] != second[j])
						return first[i] < second[j] ? -1 : 1;
					i++;
					j++;
				}
			}
			return (first.Length - i).CompareTo(second.Length - j);
		}
	}
}
