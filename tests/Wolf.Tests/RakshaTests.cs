/*
 * Exercises the raksha codec directly. Plain fields round-trip, and fields at their defaults are
 * left out of the bytes. Nested records and arrays survive, and signed values take the zigzag
 * form. Keys a record does not know are skipped. ProtoOutput and ProtoInput are driven by hand
 * where a test needs exact keys or values.
 */
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using raksha;
using Xunit;

public class RakshaTests
{
	[Fact]
	public void PlainFieldsRoundTrip()
	{
		var fixture = new FixtureTO { participantId1 = "a", participantId2 = "b", finished = true, score1 = -7, score2 = 300, contestId = "c" };
		var back = ProtoItem.FromBytes<FixtureTO>(fixture.ToBytes());
		// A negative score and a large positive one cover both signs in the same record.
		Assert.Equal(("a", "b", true, -7, 300, "c"), (back.participantId1, back.participantId2, back.finished, back.score1, back.score2, back.contestId));
	}

	[Fact]
	public void DefaultsAreLeftOut()
	{
		// Only id (key 4), contestId (key 14) and requests (key 20) are always written; "en" is not.
		Assert.Equal(new byte[] { 0x20, 0x00, 0x72, 0x00, 0xA2, 0x01, 0x00 }, new BatchReq().ToBytes());
		var back = ProtoItem.FromBytes<BatchReq>(new BatchReq().ToBytes());
		// Fields left out on write come back as their defaults: language "en", an empty ticket and
		// timestamp 0.
		Assert.Equal(("en", "", 0L), (back.language, back.authenticationTicket, back.timestamp));
	}

	[Fact]
	public void NestedRecordsAndArraysRoundTrip()
	{
		// The second contestId entry is an empty string. It must stay in the array, because array
		// entries are not dropped as defaults.
		var batch = new BatchReq { id = 3, language = "fr", contestId = new[] { "x", "" }, timestamp = 1234567890123L };
		batch.requests = new[] {
			new WolfServiceReq { type = ReqRepType.GetCMS, upgradeTroop = new ReqUpgradeTroop { troopIdBefore = "t1", xpBefore = 5, xpAfter = 9 } },
			new WolfServiceReq { updateSwitches = new ReqUpdateSwitches() },
		};
		var back = ProtoItem.FromBytes<BatchReq>(batch.ToBytes());
		Assert.Equal((3, "fr", 1234567890123L), (back.id, back.language, back.timestamp));
		Assert.Equal(new[] { "x", "" }, back.contestId);
		Assert.Equal(2, back.requests.Length);
		Assert.Equal(ReqRepType.GetCMS, back.requests[0].type);
		// troopIdAfter was never set and reads back as an empty string, not null.
		Assert.Equal(("t1", 5, "", 9), (back.requests[0].upgradeTroop.troopIdBefore, back.requests[0].upgradeTroop.xpBefore, back.requests[0].upgradeTroop.troopIdAfter, back.requests[0].upgradeTroop.xpAfter));
		Assert.Null(back.requests[0].updateSwitches);
		// The empty nested record is present after the round trip, with an empty switches array
		// rather than null. The first request never set it and gets null.
		Assert.Empty(back.requests[1].updateSwitches.switches);
	}

	[Fact]
	public void ZigzagArraysAndEmptyArraysRoundTrip()
	{
		// sizes holds both int extremes, so the full 32-bit range must survive. Assert.Empty would
		// throw on null, so styles must come back as an empty array.
		var font = new FontConfig { id = "f", styles = new string[0], sizes = new[] { -3, 0, int.MaxValue, int.MinValue } };
		font.extensions = new[] { new StringKeyStringValuePair { key = "k", value = "v" } };
		var back = ProtoItem.FromBytes<FontConfig>(font.ToBytes());
		Assert.Equal("f", back.id);
		Assert.Empty(back.styles);
		Assert.Equal(font.sizes, back.sizes);
		Assert.Equal(("k", "v"), (back.extensions[0].key, back.extensions[0].value));
	}

	[Fact]
	public void ZigzagValues()
	{
		var position = new Position { x = -1, y = 300 };
		// The exact bytes fix both the keys and the encoded form of -1 and 300.
		Assert.Equal(new byte[] { 0x08, 0x01, 0x10, 0xD8, 0x04 }, position.ToBytes());
		var back = ProtoItem.FromBytes<Position>(position.ToBytes());
		Assert.Equal((-1, 300), (back.x, back.y));

		var output = new ProtoOutput();
		// WriteZ writes a long in zigzag form; long.MinValue tests the very edge of the range.
		output.WriteZ(1, -2L);
		output.WriteZ(2, long.MinValue);
		var input = new ProtoInput(output.ToArray());
		Assert.Equal(1, input.ReadFieldHeader());
		Assert.Equal(-2L, input.ReadLongZ());
		Assert.Equal(2, input.ReadFieldHeader());
		Assert.Equal(long.MinValue, input.ReadLongZ());
		// A header of 0 means the input is used up.
		Assert.Equal(0, input.ReadFieldHeader());
	}

	[Fact]
	public void UnknownKeysAreSkipped()
	{
		var output = new ProtoOutput();
		// None of keys 17, 18, 19, 30 or 31 belongs to BatchReq. They cover a varint, a string, a
		// float, a double and a nested record, and each must be skipped.
		output.Write(17, -1L);
		output.Write(18, "skip me");
		output.Write(19, 1.5f);
		output.Write(30, 2.5);
		output.Write(31, new Position { x = 4 });
		// The known record comes after all the unknown keys, so the reader has to get past every
		// one of them to find id and deviceUUID.
		var data = new System.Collections.Generic.List<byte>(output.ToArray());
		data.AddRange(new BatchReq { id = 7, deviceUUID = "d" }.ToBytes());
		var back = ProtoItem.FromBytes<BatchReq>(data.ToArray());
		Assert.Equal((7, "d"), (back.id, back.deviceUUID));
	}
}
