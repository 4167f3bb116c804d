/*
 * Checks how CPriceInfo reads the PriceInfo key of a LitJson object: a flat array fills param in
 * order, an index picks that row of a nested array, and a missing key throws KeyNotFoundException.
 */
using System.Collections.Generic;
using LitJson;
using Xunit;

public class RecordTests
{
	[Fact]
	public void ReadsOneRecordIntoParam()
	{
		CPriceInfo c = new CPriceInfo(JsonMapper.ToObject("{\"PriceInfo\":[\"10\",\"11\",\"12\",\"13\",\"14\",\"15\",\"16\",\"17\",\"18\"]}"));
		Assert.Equal(new[] { "10", "11", "12", "13", "14", "15", "16", "17", "18" }, c.param);
	}

	[Fact]
	public void ReadsTheNthRecordOfAList()
	{
		JsonData json = JsonMapper.ToObject("{\"PriceInfo\":[[\"0\",\"0\",\"0\",\"0\",\"0\",\"0\",\"0\",\"0\",\"0\"],[\"1\",\"2\",\"3\",\"4\",\"5\",\"6\",\"7\",\"8\",\"9\"]]}");
		// Index 1 skips the row of zeros, so param runs from 1 to 9.
		Assert.Equal("1", new CPriceInfo(json, 1).param[0]);
		Assert.Equal("9", new CPriceInfo(json, 1).param[8]);
	}

	[Fact]
	public void AReplyWithoutTheKeyThrows()
	{
		JsonData json = JsonMapper.ToObject("{\"Message\":908000000,\"ResultNumber\":0,\"Param\":0}");
		Assert.Throws<KeyNotFoundException>(() => new CPriceInfo(json));
	}
}
