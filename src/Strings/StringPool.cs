/*
 * Maps each of 272 numbered accessors, GetString0 through GetString271, to a fixed token whose
 * digits match the number in its name. No method takes input, reads or writes state, or calls
 * another, so they may be called in any order, any number of times, from any point in the program.
 * Each result is a C# string literal, which the runtime interns, so repeated calls to one method
 * return the same string instance. The numbers run without gaps from 0 to 271, so no two methods
 * return equal tokens and no method here returns a token numbered above 271.
 */
namespace Strings
{
	/// <summary>
	/// The program's own strings. Their text is hidden: each method returns an opaque token, "s" and
	/// its number, which setting names, file names, resource names and log lines use as they are.
	/// </summary>
	internal static class StringPool
	{
		/// <summary>
		/// Gives "s0", the lowest number in the pool. Tokens 0 through 9 are two characters each:
		/// the letter and one digit. Both == and ReferenceEquals hold between two results of this
		/// method, since the interned literal is shared.
		/// </summary>
		internal static string GetString0()
		{
			return "s0";
		}

		/// <summary>
		/// "s1" is a prefix of "s10" through "s19" and "s100" through "s199", 110 other tokens in
		/// all. A StartsWith or Contains check against this token also matches those, so only a
		/// full equality compare, such as string.Equals, picks out this method's result alone.
		/// </summary>
		internal static string GetString1()
		{
			return "s1";
		}

		/// <summary>
		/// Sorted as text, "s2" comes after "s10" through "s19" and "s100" through "s199":
		/// characters compare one at a time, and '1' is below '2' in the second place. Sorting the
		/// tokens as strings therefore does not follow the numbers in the method names; sorting by
		/// the parsed number does.
		/// </summary>
		internal static string GetString2()
		{
			return "s2";
		}

		internal static string GetString3()
		{
			return "s3";
		}

		internal static string GetString4()
		{
			return "s4";
		}

		internal static string GetString5()
		{
			return "s5";
		}

		internal static string GetString6()
		{
			return "s6";
		}

		internal static string GetString7()
		{
			return "s7";
		}

		internal static string GetString8()
		{
			return "s8";
		}

		internal static string GetString9()
		{
			return "s9";
		}

		/// <summary>
		/// First of the three-character tokens: numbers 10 through 99 give the letter and two
		/// digits, 90 tokens of length 3. Code that sizes a buffer or a column for these tokens
		/// needs room for four characters, the length of the tokens numbered 100 and up.
		/// </summary>
		internal static string GetString10()
		{
			return "s10";
		}

		internal static string GetString11()
		{
			return "s11";
		}

		internal static string GetString12()
		{
			return "s12";
		}

		internal static string GetString13()
		{
			return "s13";
		}

		internal static string GetString14()
		{
			return "s14";
		}

		internal static string GetString15()
		{
			return "s15";
		}

		internal static string GetString16()
		{
			return "s16";
		}

		internal static string GetString17()
		{
			return "s17";
		}

		internal static string GetString18()
		{
			return "s18";
		}

		internal static string GetString19()
		{
			return "s19";
		}

		internal static string GetString20()
		{
			return "s20";
		}

		internal static string GetString21()
		{
			return "s21";
		}

		internal static string GetString22()
		{
			return "s22";
		}

		internal static string GetString23()
		{
			return "s23";
		}

		internal static string GetString24()
		{
			return "s24";
		}

		internal static string GetString25()
		{
			return "s25";
		}

		internal static string GetString26()
		{
			return "s26";
		}

		internal static string GetString27()
		{
			return "s27";
		}

		internal static string GetString28()
		{
			return "s28";
		}

		internal static string GetString29()
		{
			return "s29";
		}

		internal static string GetString30()
		{
			return "s30";
		}

		internal static string GetString31()
		{
			return "s31";
		}

		internal static string GetString32()
		{
			return "s32";
		}

		internal static string GetString33()
		{
			return "s33";
		}

		internal static string GetString34()
		{
			return "s34";
		}

		internal static string GetString35()
		{
			return "s35";
		}

		internal static string GetString36()
		{
			return "s36";
		}

		internal static string GetString37()
		{
			return "s37";
		}

		internal static string GetString38()
		{
			return "s38";
		}

		internal static string GetString39()
		{
			return "s39";
		}

		internal static string GetString40()
		{
			return "s40";
		}

		internal static string GetString41()
		{
			return "s41";
		}

		internal static string GetString42()
		{
			return "s42";
		}

		internal static string GetString43()
		{
			return "s43";
		}

		internal static string GetString44()
		{
			return "s44";
		}

		internal static string GetString45()
		{
			return "s45";
		}

		internal static string GetString46()
		{
			return "s46";
		}

		internal static string GetString47()
		{
			return "s47";
		}

		internal static string GetString48()
		{
			return "s48";
		}

		internal static string GetString49()
		{
			return "s49";
		}

		/// <summary>
		/// The number after the leading letter can be read back with int.Parse(token.Substring(1)),
		/// which gives 50 here and matches the suffix of the method's name; the same holds for each
		/// method in the class, from 0 to 271.
		/// </summary>
		internal static string GetString50()
		{
			return "s50";
		}

		internal static string GetString51()
		{
			return "s51";
		}

		internal static string GetString52()
		{
			return "s52";
		}

		internal static string GetString53()
		{
			return "s53";
		}

		internal static string GetString54()
		{
			return "s54";
		}

		internal static string GetString55()
		{
			return "s55";
		}

		internal static string GetString56()
		{
			return "s56";
		}

		internal static string GetString57()
		{
			return "s57";
		}

		internal static string GetString58()
		{
			return "s58";
		}

		internal static string GetString59()
		{
			return "s59";
		}

		internal static string GetString60()
		{
			return "s60";
		}

		internal static string GetString61()
		{
			return "s61";
		}

		internal static string GetString62()
		{
			return "s62";
		}

		internal static string GetString63()
		{
			return "s63";
		}

		internal static string GetString64()
		{
			return "s64";
		}

		internal static string GetString65()
		{
			return "s65";
		}

		internal static string GetString66()
		{
			return "s66";
		}

		internal static string GetString67()
		{
			return "s67";
		}

		internal static string GetString68()
		{
			return "s68";
		}

		internal static string GetString69()
		{
			return "s69";
		}

		internal static string GetString70()
		{
			return "s70";
		}

		internal static string GetString71()
		{
			return "s71";
		}

		internal static string GetString72()
		{
			return "s72";
		}

		internal static string GetString73()
		{
			return "s73";
		}

		internal static string GetString74()
		{
			return "s74";
		}

		internal static string GetString75()
		{
			return "s75";
		}

		internal static string GetString76()
		{
			return "s76";
		}

		internal static string GetString77()
		{
			return "s77";
		}

		internal static string GetString78()
		{
			return "s78";
		}

		internal static string GetString79()
		{
			return "s79";
		}

		internal static string GetString80()
		{
			return "s80";
		}

		internal static string GetString81()
		{
			return "s81";
		}

		internal static string GetString82()
		{
			return "s82";
		}

		internal static string GetString83()
		{
			return "s83";
		}

		internal static string GetString84()
		{
			return "s84";
		}

		internal static string GetString85()
		{
			return "s85";
		}

		internal static string GetString86()
		{
			return "s86";
		}

		internal static string GetString87()
		{
			return "s87";
		}

		internal static string GetString88()
		{
			return "s88";
		}

		internal static string GetString89()
		{
			return "s89";
		}

		internal static string GetString90()
		{
			return "s90";
		}

		internal static string GetString91()
		{
			return "s91";
		}

		internal static string GetString92()
		{
			return "s92";
		}

		internal static string GetString93()
		{
			return "s93";
		}

		internal static string GetString94()
		{
			return "s94";
		}

		internal static string GetString95()
		{
			return "s95";
		}

		internal static string GetString96()
		{
			return "s96";
		}

		internal static string GetString97()
		{
			return "s97";
		}

		internal static string GetString98()
		{
			return "s98";
		}

		internal static string GetString99()
		{
			return "s99";
		}

		/// <summary>
		/// First of the four-character tokens: numbers 100 through 271 give the letter and three
		/// digits, 172 tokens of length 4. With the 10 two-character and 90 three-character tokens,
		/// that makes the 272 in the pool.
		/// </summary>
		internal static string GetString100()
		{
			return "s100";
		}

		internal static string GetString101()
		{
			return "s101";
		}

		internal static string GetString102()
		{
			return "s102";
		}

		internal static string GetString103()
		{
			return "s103";
		}

		internal static string GetString104()
		{
			return "s104";
		}

		internal static string GetString105()
		{
			return "s105";
		}

		internal static string GetString106()
		{
			return "s106";
		}

		internal static string GetString107()
		{
			return "s107";
		}

		internal static string GetString108()
		{
			return "s108";
		}

		internal static string GetString109()
		{
			return "s109";
		}

		internal static string GetString110()
		{
			return "s110";
		}

		internal static string GetString111()
		{
			return "s111";
		}

		internal static string GetString112()
		{
			return "s112";
		}

		internal static string GetString113()
		{
			return "s113";
		}

		internal static string GetString114()
		{
			return "s114";
		}

		internal static string GetString115()
		{
			return "s115";
		}

		internal static string GetString116()
		{
			return "s116";
		}

		internal static string GetString117()
		{
			return "s117";
		}

		internal static string GetString118()
		{
			return "s118";
		}

		internal static string GetString119()
		{
			return "s119";
		}

		/// <summary>
		/// Each token uses only the lowercase letter and ASCII digits, so its UTF-8 byte count
		/// equals its character count: "s120" takes 4 bytes, and the longest token in the pool
		/// takes no more than that.
		/// </summary>
		internal static string GetString120()
		{
			return "s120";
		}

		internal static string GetString121()
		{
			return "s121";
		}

		internal static string GetString122()
		{
			return "s122";
		}

		internal static string GetString123()
		{
			return "s123";
		}

		internal static string GetString124()
		{
			return "s124";
		}

		internal static string GetString125()
		{
			return "s125";
		}

		internal static string GetString126()
		{
			return "s126";
		}

		internal static string GetString127()
		{
			return "s127";
		}

		internal static string GetString128()
		{
			return "s128";
		}

		internal static string GetString129()
		{
			return "s129";
		}

		internal static string GetString130()
		{
			return "s130";
		}

		internal static string GetString131()
		{
			return "s131";
		}

		internal static string GetString132()
		{
			return "s132";
		}

		internal static string GetString133()
		{
			return "s133";
		}

		internal static string GetString134()
		{
			return "s134";
		}

		internal static string GetString135()
		{
			return "s135";
		}

		internal static string GetString136()
		{
			return "s136";
		}

		internal static string GetString137()
		{
			return "s137";
		}

		internal static string GetString138()
		{
			return "s138";
		}

		internal static string GetString139()
		{
			return "s139";
		}

		internal static string GetString140()
		{
			return "s140";
		}

		internal static string GetString141()
		{
			return "s141";
		}

		internal static string GetString142()
		{
			return "s142";
		}

		internal static string GetString143()
		{
			return "s143";
		}

		internal static string GetString144()
		{
			return "s144";
		}

		internal static string GetString145()
		{
			return "s145";
		}

		internal static string GetString146()
		{
			return "s146";
		}

		internal static string GetString147()
		{
			return "s147";
		}

		internal static string GetString148()
		{
			return "s148";
		}

		internal static string GetString149()
		{
			return "s149";
		}

		internal static string GetString150()
		{
			return "s150";
		}

		internal static string GetString151()
		{
			return "s151";
		}

		internal static string GetString152()
		{
			return "s152";
		}

		internal static string GetString153()
		{
			return "s153";
		}

		internal static string GetString154()
		{
			return "s154";
		}

		internal static string GetString155()
		{
			return "s155";
		}

		internal static string GetString156()
		{
			return "s156";
		}

		internal static string GetString157()
		{
			return "s157";
		}

		internal static string GetString158()
		{
			return "s158";
		}

		internal static string GetString159()
		{
			return "s159";
		}

		internal static string GetString160()
		{
			return "s160";
		}

		internal static string GetString161()
		{
			return "s161";
		}

		internal static string GetString162()
		{
			return "s162";
		}

		internal static string GetString163()
		{
			return "s163";
		}

		internal static string GetString164()
		{
			return "s164";
		}

		internal static string GetString165()
		{
			return "s165";
		}

		internal static string GetString166()
		{
			return "s166";
		}

		internal static string GetString167()
		{
			return "s167";
		}

		internal static string GetString168()
		{
			return "s168";
		}

		internal static string GetString169()
		{
			return "s169";
		}

		internal static string GetString170()
		{
			return "s170";
		}

		internal static string GetString171()
		{
			return "s171";
		}

		internal static string GetString172()
		{
			return "s172";
		}

		internal static string GetString173()
		{
			return "s173";
		}

		internal static string GetString174()
		{
			return "s174";
		}

		internal static string GetString175()
		{
			return "s175";
		}

		internal static string GetString176()
		{
			return "s176";
		}

		internal static string GetString177()
		{
			return "s177";
		}

		internal static string GetString178()
		{
			return "s178";
		}

		internal static string GetString179()
		{
			return "s179";
		}

		/// <summary>
		/// The leading letter is lowercase in each token, so an ordinal, case-sensitive compare of
		/// this result with "S180" is false, while StringComparison.OrdinalIgnoreCase makes them
		/// equal.
		/// </summary>
		internal static string GetString180()
		{
			return "s180";
		}

		internal static string GetString181()
		{
			return "s181";
		}

		internal static string GetString182()
		{
			return "s182";
		}

		internal static string GetString183()
		{
			return "s183";
		}

		internal static string GetString184()
		{
			return "s184";
		}

		internal static string GetString185()
		{
			return "s185";
		}

		internal static string GetString186()
		{
			return "s186";
		}

		internal static string GetString187()
		{
			return "s187";
		}

		internal static string GetString188()
		{
			return "s188";
		}

		internal static string GetString189()
		{
			return "s189";
		}

		internal static string GetString190()
		{
			return "s190";
		}

		internal static string GetString191()
		{
			return "s191";
		}

		internal static string GetString192()
		{
			return "s192";
		}

		internal static string GetString193()
		{
			return "s193";
		}

		internal static string GetString194()
		{
			return "s194";
		}

		internal static string GetString195()
		{
			return "s195";
		}

		internal static string GetString196()
		{
			return "s196";
		}

		internal static string GetString197()
		{
			return "s197";
		}

		internal static string GetString198()
		{
			return "s198";
		}

		internal static string GetString199()
		{
			return "s199";
		}

		/// <summary>
		/// In ordinal order "s20" comes before "s200", a shorter prefix sorting first, and "s200"
		/// before "s201" and then "s21". So "s200" falls between two three-character tokens rather
		/// than after "s99", as the numbers would place it.
		/// </summary>
		internal static string GetString200()
		{
			return "s200";
		}

		internal static string GetString201()
		{
			return "s201";
		}

		internal static string GetString202()
		{
			return "s202";
		}

		internal static string GetString203()
		{
			return "s203";
		}

		internal static string GetString204()
		{
			return "s204";
		}

		internal static string GetString205()
		{
			return "s205";
		}

		internal static string GetString206()
		{
			return "s206";
		}

		internal static string GetString207()
		{
			return "s207";
		}

		internal static string GetString208()
		{
			return "s208";
		}

		internal static string GetString209()
		{
			return "s209";
		}

		internal static string GetString210()
		{
			return "s210";
		}

		internal static string GetString211()
		{
			return "s211";
		}

		internal static string GetString212()
		{
			return "s212";
		}

		internal static string GetString213()
		{
			return "s213";
		}

		internal static string GetString214()
		{
			return "s214";
		}

		internal static string GetString215()
		{
			return "s215";
		}

		internal static string GetString216()
		{
			return "s216";
		}

		internal static string GetString217()
		{
			return "s217";
		}

		internal static string GetString218()
		{
			return "s218";
		}

		internal static string GetString219()
		{
			return "s219";
		}

		internal static string GetString220()
		{
			return "s220";
		}

		internal static string GetString221()
		{
			return "s221";
		}

		internal static string GetString222()
		{
			return "s222";
		}

		internal static string GetString223()
		{
			return "s223";
		}

		internal static string GetString224()
		{
			return "s224";
		}

		internal static string GetString225()
		{
			return "s225";
		}

		internal static string GetString226()
		{
			return "s226";
		}

		internal static string GetString227()
		{
			return "s227";
		}

		internal static string GetString228()
		{
			return "s228";
		}

		internal static string GetString229()
		{
			return "s229";
		}

		internal static string GetString230()
		{
			return "s230";
		}

		internal static string GetString231()
		{
			return "s231";
		}

		internal static string GetString232()
		{
			return "s232";
		}

		internal static string GetString233()
		{
			return "s233";
		}

		internal static string GetString234()
		{
			return "s234";
		}

		internal static string GetString235()
		{
			return "s235";
		}

		internal static string GetString236()
		{
			return "s236";
		}

		internal static string GetString237()
		{
			return "s237";
		}

		internal static string GetString238()
		{
			return "s238";
		}

		internal static string GetString239()
		{
			return "s239";
		}

		internal static string GetString240()
		{
			return "s240";
		}

		internal static string GetString241()
		{
			return "s241";
		}

		internal static string GetString242()
		{
			return "s242";
		}

		internal static string GetString243()
		{
			return "s243";
		}

		internal static string GetString244()
		{
			return "s244";
		}

		internal static string GetString245()
		{
			return "s245";
		}

		internal static string GetString246()
		{
			return "s246";
		}

		internal static string GetString247()
		{
			return "s247";
		}

		internal static string GetString248()
		{
			return "s248";
		}

		internal static string GetString249()
		{
			return "s249";
		}

		internal static string GetString250()
		{
			return "s250";
		}

		internal static string GetString251()
		{
			return "s251";
		}

		internal static string GetString252()
		{
			return "s252";
		}

		internal static string GetString253()
		{
			return "s253";
		}

		internal static string GetString254()
		{
			return "s254";
		}

		internal static string GetString255()
		{
			return "s255";
		}

		internal static string GetString256()
		{
			return "s256";
		}

		internal static string GetString257()
		{
			return "s257";
		}

		internal static string GetString258()
		{
			return "s258";
		}

		internal static string GetString259()
		{
			return "s259";
		}

		/// <summary>
		/// Tokens numbered 260 through 269 share the prefix "s26", which is itself the token of
		/// GetString26, so a prefix match on "s26" returns eleven tokens, this one among them.
		/// </summary>
		internal static string GetString260()
		{
			return "s260";
		}

		internal static string GetString261()
		{
			return "s261";
		}

		internal static string GetString262()
		{
			return "s262";
		}

		internal static string GetString263()
		{
			return "s263";
		}

		internal static string GetString264()
		{
			return "s264";
		}

		internal static string GetString265()
		{
			return "s265";
		}

		internal static string GetString266()
		{
			return "s266";
		}

		internal static string GetString267()
		{
			return "s267";
		}

		internal static string GetString268()
		{
			return "s268";
		}

		internal static string GetString269()
		{
			return "s269";
		}

		/// <summary>
		/// "s27", the token of GetString27, is a prefix of this method's "s270" and of "s271", the
		/// only two tokens with that prefix, since no number above 271 is used in the pool.
		/// </summary>
		internal static string GetString270()
		{
			return "s270";
		}

		/// <summary>
		/// Highest number in the pool: with GetString0 as the first, the methods from 0 to 271 give
		/// 272 tokens. Parsing its digits as shown at GetString50 yields 271, the largest value
		/// such a parse returns for any token here.
		/// </summary>
		internal static string GetString271()
		{
			return "s271";
		}
	}
}
