/*
 * Looks up strings by language and key; English holds the stored password and a JackSparrow
 * checksum.
 */
using System.Collections.Generic;

public class LocaleManager{

	public static string currentLanguage="English";

	private static readonly Dictionary<string,Dictionary<string,string>> literals=new Dictionary<string,Dictionary<string,string>>{
		{"English",new Dictionary<string,string>{
			{"_new_channel_check_data",EncDec.password_stored},
			{"_new_channel_check_num",JackSparrow.good_checksum2}
		}}
	};

	public static string getLiteral(string key){
		// Throws KeyNotFoundException when the language or key is absent.
		return literals[currentLanguage][key];
	}
}
