/*
 * Filters strings one character at a time against a static, process-wide set of rules: a blocklist
 * of single code points and an allowlist of code point ranges. Callers register rules with
 * AddUnvalidateData and AddValidateDataRange, and reset them with ClearValidateData, before
 * calling RemoveUnvalidatedCharacters. A code point is kept only if it is not blocked and falls
 * inside some registered range. When no ranges are registered, every character is removed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;

public class FenmevanString
{
	/// <summary>
	/// Both min and max are inclusive bounds on the code point.
	/// </summary>
	public class CharactorValidateRangeData {
		public int min = 0;
		public int max = 0;
		
		public CharactorValidateRangeData(int min, int max) {
			this.min = min;
			this.max = max;
		}
	}

	public static readonly int CL = 13;
	public static readonly int LF = 10;
	public static readonly int TAB = 9;
	
	static private List<int> _charactorUnvalidateDataList = new List<int>();
	static private List<CharactorValidateRangeData> _charactorValidateRangeDataList = new List<CharactorValidateRangeData>();
	
	public static void AddUnvalidateData(int charNum)
	{
		_charactorUnvalidateDataList.Add(charNum);
	}
	
	public static void AddValidateDataRange(int min, int max)
	{
		_charactorValidateRangeDataList.Add(new FenmevanString.CharactorValidateRangeData(min, max));
	}
	
	public static void ClearValidateData()
	{
		_charactorUnvalidateDataList.Clear();
		_charactorValidateRangeDataList.Clear();
	}
	
	public static string RemoveUnvalidatedCharacters(string str)
	{
		// StringBuilder 가 초기화 시 정의된 길이 보다 길이가 길어지면 속도의 이슈가 생김
		// 기존 문자열의 길이는 보장 해준다고 가정하여 효율을 올림
		StringBuilder stringBuilder = new StringBuilder(str.Length);
		
		for (int n = 0; n < str.Length; n++) {
			// A surrogate pair is decoded to one code point, and n is advanced past the low half.
			// For example, U+1F600 is tested as 128512 rather than as two halves. A lone surrogate
			// falls to the else branch and is tested as its own 16-bit value.
			if (Char.IsSurrogatePair(str, n)) {
				int c = Char.ConvertToUtf32(str, n);
				n++;
				
				if(isValidateCharacter(c)){
					stringBuilder.Append(Char.ConvertFromUtf32(c));
				}
				
			} else if(isValidateCharacter(str[n])){
				stringBuilder.Append(str[n]);
				
			}
		}
		
		return stringBuilder.ToString();
	}
	
	static private bool isValidateCharacter(int charNum) 
	{
		// The blocklist is checked first, so it wins. If 65 is blocked and the range 32–126 is
		// allowed, 'A' is still rejected.
		foreach(int unvalidateData in _charactorUnvalidateDataList)
		{
			if(unvalidateData == charNum)
			{
				return false;
			}
		}
		
		foreach(CharactorValidateRangeData validateRangeData in _charactorValidateRangeDataList)
		{
			if(charNum >= validateRangeData.min && charNum <= validateRangeData.max)
			{
				return true;
			}
		}
		return false;
	}
}
