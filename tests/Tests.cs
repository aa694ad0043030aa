/*
 * Checks both checker classes and EncDec: MD5 format and missing-file result, all four checks
 * before and after non-genuine libraries exist, and Encrypt's length and determinism.
 */
using System.IO;
using Xunit;

// One class, so the tests that set the shared Application.dataPath never run at once.
public class Tests{

	[Fact]
	public void checkMD5GivesUppercaseHexOrEmpty(){
		string file=Path.GetTempFileName();
		File.WriteAllText(file,"The quick brown fox jumps over the lazy dog");
		// Known MD5 of this sentence, as 32 uppercase hex digits.
		Assert.Equal("9E107D9D372BB6826BD81D3542A419D6",JackSparrow.checkMD5(file));
		Assert.Equal("9E107D9D372BB6826BD81D3542A419D6",GuybrushThreepwood.checkMD5(file));
		File.Delete(file);
		// A missing file gives an empty string, not an exception.
		Assert.Equal("",JackSparrow.checkMD5(file));
		Assert.Equal("",GuybrushThreepwood.checkMD5(file));
	}

	[Fact]
	public void checksAnswerAsTheirCodeSaysForALibraryThatIsNotGenuine(){
		string data=Directory.CreateTempSubdirectory().FullName+"/Game_Data";
		Directory.CreateDirectory(data);
		UnityEngine.Application.dataPath=data;
		assertChecks();
		File.WriteAllText(data+"/steam_api.dll","not the genuine library");
		// Both paths that Program hashes now exist.
		File.WriteAllText(data+"/../steam_api.dll","not the genuine library either");
		assertChecks();
	}

	private static void assertChecks(){
		Assert.True(JackSparrow.isPirate());
		Assert.True(JackSparrow.isGoodGuy());
		Assert.True(GuybrushThreepwood.isPirate());
		Assert.True(GuybrushThreepwood.isGoodGuy());
	}

	[Fact]
	public void encryptIsDeterministicPerPassword(){
		string once=EncDec.Encrypt("9E107D9D372BB6826BD81D3542A419D6","one");
		// The 32 characters are 64 UTF-16 bytes; a full 16-byte PKCS7 block makes 80, which Base64
		// turns into 4*27=108 characters.
		Assert.Equal(108,once.Length);
		Assert.Equal(once,EncDec.Encrypt("9E107D9D372BB6826BD81D3542A419D6","one"));
		Assert.NotEqual(once,EncDec.Encrypt("9E107D9D372BB6826BD81D3542A419D6","two"));
	}
}
