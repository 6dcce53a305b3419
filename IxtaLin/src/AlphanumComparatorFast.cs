using System;
using System.Collections;
using System.Globalization;

namespace IxtaLin
{
	/// <summary>
	/// Compares strings so that runs of digits are ordered by their numeric value.
	/// </summary>
	public class AlphanumComparatorFast : IComparer
	{
		/// <summary>
		/// A null or non-string argument on either side compares as equal.
		/// </summary>
		public int Compare(object x, object y)
		{
			string first = x as string;
			if (first == null)
				return 0;
			string second = y as string;
			if (second == null)
				return 0;

			int firstIndex = 0;
			int secondIndex = 0;

			while (firstIndex < first.Length && secondIndex < second.Length)
			{
				char[] firstChunk = ReadChunk(first, ref firstIndex);
				char[] secondChunk = ReadChunk(second, ref secondIndex);

				string firstText = new string(firstChunk);
				string secondText = new string(secondChunk);

				int result;
				// Digit runs compare by value, so "9" sorts before "10", whatever their length.
				if (char.IsDigit(firstChunk[0]) && char.IsDigit(secondChunk[0]))
					result = CompareDigitRuns(firstChunk, secondChunk);
				else
					result = firstText.CompareTo(secondText);

				if (result != 0)
					return result;
			}
			// When all chunks so far are equal, the shorter string sorts first, so "a1" precedes
			// "a01".
			return first.Length - second.Length;
		}

		/// <summary>
		/// Compares two digit runs by numeric value without limiting their length.
		/// </summary>
		private static int CompareDigitRuns(char[] first, char[] second)
		{
			int firstStart = 0;
			while (firstStart < first.Length && char.IsDigit(first[firstStart]) && CharUnicodeInfo.GetDecimalDigitValue(first[firstStart]) == 0)
				firstStart++;
			int firstEnd = firstStart;
			while (firstEnd < first.Length && char.IsDigit(first[firstEnd]))
				firstEnd++;
			int secondStart = 0;
			while (secondStart < second.Length && char.IsDigit(second[secondStart]) && CharUnicodeInfo.GetDecimalDigitValue(second[secondStart]) == 0)
				secondStart++;
			int secondEnd = secondStart;
			while (secondEnd < second.Length && char.IsDigit(second[secondEnd]))
				secondEnd++;
			int result = (firstEnd - firstStart).CompareTo(secondEnd - secondStart);
			for (int i = 0; result == 0 && i < firstEnd - firstStart; i++)
				result = CharUnicodeInfo.GetDecimalDigitValue(first[firstStart + i]).CompareTo(CharUnicodeInfo.GetDecimalDigitValue(second[secondStart + i]));
			return result;
		}

		/// <summary>
		/// Reads the next run of characters that are all digits or all non-digits,
		/// into a buffer as long as the whole text.
		/// </summary>
		private static char[] ReadChunk(string text, ref int index)
		{
			char[] chunk = new char[text.Length];
			int count = 0;
			char current = text[index];
			do
			{
				chunk[count++] = current;
				index++;
				if (index >= text.Length)
					break;
				current = text[index];
			} while (char.IsDigit(current) == char.IsDigit(chunk[0]));
			return chunk;
		}
	}
}
