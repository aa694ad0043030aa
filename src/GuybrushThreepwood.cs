/// <summary>
/// Hashes a library file with MD5, encrypts the hex digest with a key read through LocaleManager,
/// and compares the result with a localized literal and a fixed string. Both checks share the
/// static cached hash and call counter but read the file from different folders.
/// </summary>
public class GuybrushThreepwood : UnityEngine.MonoBehaviour {
	private static string lang=string.Empty;
	private static bool pirate_checked;
	private static string current_checksum ="898991911919119";
	private static int count_checks;

	public static string checkMD5(string filename){
		if (System.IO.File.Exists(filename)){
			using(System.Security.Cryptography.MD5 md5=System.Security.Cryptography.MD5.Create()){
				using(System.IO.FileStream stream=System.IO.File.OpenRead(filename)){
					// Removing the dashes from BitConverter output leaves a 32-character uppercase
					// hex digest.
					return System.BitConverter.ToString(md5.ComputeHash(stream)).Replace("-",string.Empty);
				}
			}
		}
		// A missing file yields an empty digest, which is still encrypted and compared.
		return string.Empty;
	}

	public static bool isPirate(){
		// The language is part of this condition because the encryption key is a localized
		// literal.
		if (pirate_checked==false || count_checks>=10 || lang!=LocaleManager.currentLanguage){
			// The file is looked for one folder above the data folder.
			string path2=UnityEngine.Application.dataPath+"/../steam_api.dll";
			current_checksum=EncDec.Encrypt(checkMD5(path2),LocaleManager.getLiteral("_new_channel_check_data"));
			count_checks=0;
			pirate_checked=false;
			lang=LocaleManager.currentLanguage;
		}
		count_checks++;
		if (LocaleManager.getLiteral("_new_channel_check_num")==current_checksum){
			return current_checksum=="T6M3BIa6/kj+Rk4O2GiQQgjtcAiMVGfWks5ds1hAZhItybm6lgbGK62se31bhBcvwCWee8YS1XPCKYSDo7Znhbbunwt0tJcsWh0bWp4aOjI=";
		}
		return true;
	}
	
	public static bool isGoodGuy(){
		if (pirate_checked==false || count_checks>=10){
			// Unlike isPirate, this reads the file inside the data folder and ignores language
			// changes.
			string path2=UnityEngine.Application.dataPath+"/steam_api.dll";
			current_checksum=EncDec.Encrypt(checkMD5(path2),LocaleManager.getLiteral("_new_channel_check_data"));
			count_checks=0;
			pirate_checked=false;
		}
		count_checks++;
		if (LocaleManager.getLiteral("_new_channel_check_num")!=current_checksum){
			return current_checksum!="T6M3BIa6/kj+Rk4O2GiQQgjtcAiMVGfWks5ds1hAZhItybm6lgbGK62se31bhBcvwCWee8YS1XPCKYSDo7Znhbbunwt0tJcsWh0bWp4aOjI=";
		}
		return true;
	}
}
