using System;
using System.Collections;

using Ralsanex.Protocol.Design.Sui;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Index of the tributaries of a path in K-L-M form: K the TUG-3 (1 to 3), L the TUG-2 or VT
	/// group (a column of the grid, 1 to width), M the tributary inside it (a row, 1 to height).
	/// Levels a grid of this size does not have are left out: a 7x4 grid under an AU-3 gives
	/// [L,M], the same grid under an AU-4 (three group sizes set) gives [K,L,M], a 7x1 grid [L]
	/// or [K,L], a 1x1 grid under an AU-4 [K].
	/// </summary>
	public class TestElementIndexKLM : TestSonetSDHElementIndex
	{
		public TestElementIndexKLM(int width, int height, NUMEROTATION_DIRECTION numerotationDirection, int weight)
			: base(width, height, numerotationDirection, weight)
		{
		}

		#region Levels
		/// <summary>
		/// True when the K level (TUG-3) is used: more group sizes are set than the grid has
		/// dimensions.
		/// </summary>
		private bool hasK
		{
			get
			{
				int groups = 0;
				if (m_firstGroup > 0) groups++;
				if (m_secondGroup > 0) groups++;
				if (m_thirdGroup > 0) groups++;
				return groups > gridLevels;
			}
		}

		private int gridLevels
		{
			get { return (Width > 1 ? 1 : 0) + (Height > 1 ? 1 : 0); }
		}

		/// <summary>
		/// Number of places: one grid, or one grid per TUG-3 when the K level is used.
		/// </summary>
		public int LinearIndexCount
		{
			get { return hasK ? m_firstGroup * Width * Height : Width * Height; }
		}
		#endregion

		#region Index conversion
		/// <summary>
		/// Splits a place (1-based, counted along the rows of one grid, grid after grid) into the
		/// K, L and M levels this index uses, in that order.
		/// </summary>
		public override void TransformLinearIndexToMultipleIndex(int linearIndex, ref int firstIndex, ref int secondIndex,
			ref int thirdIndex, ref int fourthIndex, ref int fifthIndex)
		{
			int perGrid = Width * Height;
			int k = (linearIndex - 1) / perGrid + 1;
			int rest = (linearIndex - 1) % perGrid;
			int l = rest % Width + 1;
			int m = rest / Width + 1;
			ArrayList levels = new ArrayList();
			if (hasK) levels.Add(k);
			if (Width > 1) levels.Add(l);
			if (Height > 1) levels.Add(m);
			if (levels.Count == 0) levels.Add(k);
			firstIndex = (int)levels[0];
			secondIndex = levels.Count > 1 ? (int)levels[1] : -1;
			thirdIndex = levels.Count > 2 ? (int)levels[2] : -1;
			m_firstIndex = firstIndex;
			m_secondIndex = secondIndex;
			m_thirdIndex = thirdIndex;
		}

		/// <summary>
		/// Place (1-based) of the current K, L and M levels; the inverse of
		/// TransformLinearIndexToMultipleIndex.
		/// </summary>
		public override int GetIndex()
		{
			int[] levels = new int[] { m_firstIndex, m_secondIndex, m_thirdIndex };
			int next = 0;
			int k = 1;
			int l = 1;
			int m = 1;
			if (hasK || gridLevels == 0) k = levels[next++];
			if (Width > 1) l = levels[next++];
			if (Height > 1) m = levels[next++];
			return (k - 1) * Width * Height + (m - 1) * Width + l;
		}

		/// <summary>The levels set, for example " [2,5,3]".</summary>
		public override string GetIndexNumbering()
		{
			string numbering = " [" + m_firstIndex.ToString();
			if (m_secondIndex > 0)
				numbering += "," + m_secondIndex.ToString();
			if (m_thirdIndex > 0)
				numbering += "," + m_thirdIndex.ToString();
			return numbering + "]";
		}
		#endregion
	}
}
