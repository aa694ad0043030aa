/*
 * Hashes a steam_api.dll file, encrypts the hex digest with EncDec and compares it to two stored
 * strings to judge the copy. Both checks share the static hash and counter and rehash when the
 * flag is unset or the counter reaches 10.
 */
using UnityEngine;
using System.Security.Cryptography;
using System;
using System.IO;

public class JackSparrow{

	public const string good_checksum="T6M3BIa6/kj+Rk4O2GiQQgjtcAiMVGfWks5ds1hAZhItybm6lgbGK62se31bhBcvwCWee8YS1XPCKYSDo7Znhbbunwt0tJcsWh0bWp4aOjI=";
	public const string good_checksum2="T6M3BIa6/kj+Rk4O2GiQQgjtcAiMVGfWks5ds1hAZhItybm6lgbGK627t5lbhBcvwCWee8YS1XPCKYSDo7Znhbbunwt0tJcsWh0bWp4aOjI=";

	#region pirate_check

	private static bool pirate_checked;
	private static string current_checksum="898991911919119";
	private static int count_checks;

	public static string checkMD5(string filename) {
		if(System.IO.File.Exists(filename) ){
			using (var md5 = MD5.Create()) {
				using (var stream = System.IO.File.OpenRead(filename)) {
					// This gives uppercase hex with the dashes removed, 32 characters in all; a
					// missing file gives an empty string instead.
					return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", string.Empty);
				}
			}
		}
		else
			return string.Empty;
	}

	public static bool isPirate(){
		
		if(!pirate_checked || count_checks>=10){
			current_checksum=GuybrushThreepwood.checkMD5 (Application.dataPath+"/../steam_api.dll");

			current_checksum=EncDec.Encrypt(current_checksum,EncDec.password_stored);
			count_checks=0;
			pirate_checked=false;
		}

		count_checks++;

		// The two constants differ, so this returns false only when the hash matches
		// good_checksum2.
		if(good_checksum2.Equals(current_checksum))
			return good_checksum==current_checksum;

		return true;
	}


	public static bool isGoodGuy(){

		if(!pirate_checked || count_checks >=10){
			// This path is inside the data folder, while isPirate looks one level above it.
			current_checksum=GuybrushThreepwood.checkMD5 (Application.dataPath+"/steam_api.dll");
			current_checksum=EncDec.Encrypt(current_checksum,EncDec.password_stored);
			count_checks=0;
			pirate_checked=false;
		}
		
		count_checks++;
		
		// This returns false only when the hash matches good_checksum; any other value returns
		// true.
		if(!good_checksum2.Equals(current_checksum))
			return good_checksum!=current_checksum;
		
		return true;
	}

	#endregion



}
