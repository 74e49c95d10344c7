/*
 * Exposes 332 parameterless static getters, GetString5065 through GetString5396, each returning
 * the string held in its own slot of the shared CachedStrings table. When that slot holds null,
 * the getter instead returns whatever LoadString gives back for three integer arguments. Every
 * getter uses the same two statics, CachedStrings and LoadString, and no getter calls another. The
 * first LoadString argument always equals both the slot index and the number in the method name.
 * Taken in ascending order, each call's second argument equals the previous call's second argument
 * plus its third, so the values chain without a break from 120972 to 128305.
 */
using Welvorio.Utilities.Common;

namespace App.Strings
{
	internal partial class ViewStrings
	{
		/// <summary>
		/// A non-null CachedStrings[5065] is returned as is. A null slot makes ?? call
		/// LoadString(5065, 120972, 21) and return that result, and a null from LoadString reaches
		/// the caller unchanged.
		/// </summary>
		public static string GetString5065()
		{
			// 120972 is the lowest second argument in the chain, and every later getter starts
			// from it. Adding this call's third argument of 21 gives 120993, which is what
			// GetString5066 passes next.
			return ViewStrings.CachedStrings[5065] ?? ViewStrings.LoadString(5065, 120972, 21);
		}

		/// <summary>
		/// The slot index, the first LoadString argument and the method name share the number 5066.
		/// A copied getter that changes only one of these would read one slot but load for another.
		/// </summary>
		public static string GetString5066()
		{
			// The second argument 120993 is 120972 + 21 from the getter above. This call's 16
			// carries the chain on to 121009, the value used by GetString5067.
			return ViewStrings.CachedStrings[5066] ?? ViewStrings.LoadString(5066, 120993, 16);
		}

		public static string GetString5067()
		{
			return ViewStrings.CachedStrings[5067] ?? ViewStrings.LoadString(5067, 121009, 16);
		}

		public static string GetString5068()
		{
			// 121025 + 32 = 121057, which is exactly the second argument of GetString5069.
			// Changing the 32 alone would break the chain that every following getter keeps.
			return ViewStrings.CachedStrings[5068] ?? ViewStrings.LoadString(5068, 121025, 32);
		}

		public static string GetString5069()
		{
			return ViewStrings.CachedStrings[5069] ?? ViewStrings.LoadString(5069, 121057, 16);
		}

		public static string GetString5070()
		{
			// 121073 + 25 = 121098 for GetString5071, and that getter's 24 then gives 121122 for
			// GetString5072.
			return ViewStrings.CachedStrings[5070] ?? ViewStrings.LoadString(5070, 121073, 25);
		}

		public static string GetString5071()
		{
			return ViewStrings.CachedStrings[5071] ?? ViewStrings.LoadString(5071, 121098, 24);
		}

		public static string GetString5072()
		{
			return ViewStrings.CachedStrings[5072] ?? ViewStrings.LoadString(5072, 121122, 25);
		}

		public static string GetString5073()
		{
			// 121147 + 12 = 121159. GetString5074 then adds 34, so GetString5075 starts from
			// 121193.
			return ViewStrings.CachedStrings[5073] ?? ViewStrings.LoadString(5073, 121147, 12);
		}

		public static string GetString5074()
		{
			return ViewStrings.CachedStrings[5074] ?? ViewStrings.LoadString(5074, 121159, 34);
		}

		public static string GetString5075()
		{
			// 121193 + 12 = 121205, and the chain goes on through GetString5076's 23 to 121228.
			return ViewStrings.CachedStrings[5075] ?? ViewStrings.LoadString(5075, 121193, 12);
		}

		public static string GetString5076()
		{
			return ViewStrings.CachedStrings[5076] ?? ViewStrings.LoadString(5076, 121205, 23);
		}

		public static string GetString5077()
		{
			return ViewStrings.CachedStrings[5077] ?? ViewStrings.LoadString(5077, 121228, 22);
		}

		public static string GetString5078()
		{
			// 121250 + 10 = 121260, the second argument of GetString5079, whose large third
			// argument follows.
			return ViewStrings.CachedStrings[5078] ?? ViewStrings.LoadString(5078, 121250, 10);
		}

		public static string GetString5079()
		{
			// With 87 as the third argument, this call moves the chain from 121260 to 121347, the
			// value GetString5080 passes.
			return ViewStrings.CachedStrings[5079] ?? ViewStrings.LoadString(5079, 121260, 87);
		}

		public static string GetString5080()
		{
			return ViewStrings.CachedStrings[5080] ?? ViewStrings.LoadString(5080, 121347, 15);
		}

		public static string GetString5081()
		{
			// One of the shorter steps: 121362 + 8 = 121370 for GetString5082, which adds 11 to
			// reach 121381.
			return ViewStrings.CachedStrings[5081] ?? ViewStrings.LoadString(5081, 121362, 8);
		}

		public static string GetString5082()
		{
			return ViewStrings.CachedStrings[5082] ?? ViewStrings.LoadString(5082, 121370, 11);
		}

		public static string GetString5083()
		{
			return ViewStrings.CachedStrings[5083] ?? ViewStrings.LoadString(5083, 121381, 24);
		}

		public static string GetString5084()
		{
			// A long step of 77: 121405 + 77 = 121482, the second argument of GetString5085.
			return ViewStrings.CachedStrings[5084] ?? ViewStrings.LoadString(5084, 121405, 77);
		}

		public static string GetString5085()
		{
			// 121482 + 54 = 121536. Together with the 77 above, these two calls span 131 from
			// 121405.
			return ViewStrings.CachedStrings[5085] ?? ViewStrings.LoadString(5085, 121482, 54);
		}

		public static string GetString5086()
		{
			return ViewStrings.CachedStrings[5086] ?? ViewStrings.LoadString(5086, 121536, 18);
		}

		public static string GetString5087()
		{
			return ViewStrings.CachedStrings[5087] ?? ViewStrings.LoadString(5087, 121554, 17);
		}

		public static string GetString5088()
		{
			// 121571 + 17 = 121588. GetString5087 and this getter both use 17, so the two values
			// differ by exactly 17.
			return ViewStrings.CachedStrings[5088] ?? ViewStrings.LoadString(5088, 121571, 17);
		}

		public static string GetString5089()
		{
			return ViewStrings.CachedStrings[5089] ?? ViewStrings.LoadString(5089, 121588, 16);
		}

		public static string GetString5090()
		{
			return ViewStrings.CachedStrings[5090] ?? ViewStrings.LoadString(5090, 121604, 11);
		}

		public static string GetString5091()
		{
			return ViewStrings.CachedStrings[5091] ?? ViewStrings.LoadString(5091, 121615, 18);
		}

		public static string GetString5092()
		{
			// 121633 + 20 = 121653, the start for GetString5093, whose 12 then leads to 121665.
			return ViewStrings.CachedStrings[5092] ?? ViewStrings.LoadString(5092, 121633, 20);
		}

		public static string GetString5093()
		{
			return ViewStrings.CachedStrings[5093] ?? ViewStrings.LoadString(5093, 121653, 12);
		}

		public static string GetString5094()
		{
			return ViewStrings.CachedStrings[5094] ?? ViewStrings.LoadString(5094, 121665, 15);
		}

		public static string GetString5095()
		{
			// A third argument of 7 moves the chain only from 121680 to 121687 for GetString5096.
			return ViewStrings.CachedStrings[5095] ?? ViewStrings.LoadString(5095, 121680, 7);
		}

		public static string GetString5096()
		{
			return ViewStrings.CachedStrings[5096] ?? ViewStrings.LoadString(5096, 121687, 19);
		}

		public static string GetString5097()
		{
			// 121706 + 99 = 121805, which is the second argument of the getter holding the largest
			// third argument in the file.
			return ViewStrings.CachedStrings[5097] ?? ViewStrings.LoadString(5097, 121706, 99);
		}

		/// <summary>
		/// Its third argument of 401 is the largest here, so the next getter's second argument
		/// jumps from 121805 to 122206. As with every other getter, a null slot is the only case in
		/// which LoadString runs.
		/// </summary>
		public static string GetString5098()
		{
			return ViewStrings.CachedStrings[5098] ?? ViewStrings.LoadString(5098, 121805, 401);
		}

		public static string GetString5099()
		{
			// 122206 + 9 = 122215, and the chain resumes with short steps after the 401 above.
			return ViewStrings.CachedStrings[5099] ?? ViewStrings.LoadString(5099, 122206, 9);
		}

		public static string GetString5100()
		{
			return ViewStrings.CachedStrings[5100] ?? ViewStrings.LoadString(5100, 122215, 13);
		}

		public static string GetString5101()
		{
			return ViewStrings.CachedStrings[5101] ?? ViewStrings.LoadString(5101, 122228, 10);
		}

		public static string GetString5102()
		{
			return ViewStrings.CachedStrings[5102] ?? ViewStrings.LoadString(5102, 122238, 13);
		}

		public static string GetString5103()
		{
			// GetString5103 and GetString5104 both pass 17, so 122251 becomes 122268 and then
			// 122285.
			return ViewStrings.CachedStrings[5103] ?? ViewStrings.LoadString(5103, 122251, 17);
		}

		public static string GetString5104()
		{
			return ViewStrings.CachedStrings[5104] ?? ViewStrings.LoadString(5104, 122268, 17);
		}

		public static string GetString5105()
		{
			// 122285 + 7 = 122292, one of the smallest steps in the first half of the chain.
			return ViewStrings.CachedStrings[5105] ?? ViewStrings.LoadString(5105, 122285, 7);
		}

		public static string GetString5106()
		{
			return ViewStrings.CachedStrings[5106] ?? ViewStrings.LoadString(5106, 122292, 21);
		}

		public static string GetString5107()
		{
			return ViewStrings.CachedStrings[5107] ?? ViewStrings.LoadString(5107, 122313, 16);
		}

		public static string GetString5108()
		{
			return ViewStrings.CachedStrings[5108] ?? ViewStrings.LoadString(5108, 122329, 17);
		}

		public static string GetString5109()
		{
			return ViewStrings.CachedStrings[5109] ?? ViewStrings.LoadString(5109, 122346, 17);
		}

		public static string GetString5110()
		{
			return ViewStrings.CachedStrings[5110] ?? ViewStrings.LoadString(5110, 122363, 14);
		}

		public static string GetString5111()
		{
			return ViewStrings.CachedStrings[5111] ?? ViewStrings.LoadString(5111, 122377, 15);
		}

		public static string GetString5112()
		{
			// GetString5112 through GetString5115 pass 9, 8, 8 and 9. Together these move the
			// chain from 122392 to 122426, which is 122392 + 34.
			return ViewStrings.CachedStrings[5112] ?? ViewStrings.LoadString(5112, 122392, 9);
		}

		public static string GetString5113()
		{
			return ViewStrings.CachedStrings[5113] ?? ViewStrings.LoadString(5113, 122401, 8);
		}

		public static string GetString5114()
		{
			return ViewStrings.CachedStrings[5114] ?? ViewStrings.LoadString(5114, 122409, 8);
		}

		public static string GetString5115()
		{
			return ViewStrings.CachedStrings[5115] ?? ViewStrings.LoadString(5115, 122417, 9);
		}

		public static string GetString5116()
		{
			return ViewStrings.CachedStrings[5116] ?? ViewStrings.LoadString(5116, 122426, 16);
		}

		public static string GetString5117()
		{
			return ViewStrings.CachedStrings[5117] ?? ViewStrings.LoadString(5117, 122442, 14);
		}

		public static string GetString5118()
		{
			return ViewStrings.CachedStrings[5118] ?? ViewStrings.LoadString(5118, 122456, 10);
		}

		public static string GetString5119()
		{
			return ViewStrings.CachedStrings[5119] ?? ViewStrings.LoadString(5119, 122466, 14);
		}

		public static string GetString5120()
		{
			// 122480 + 17 = 122497, matching the second argument of GetString5121.
			return ViewStrings.CachedStrings[5120] ?? ViewStrings.LoadString(5120, 122480, 17);
		}

		public static string GetString5121()
		{
			return ViewStrings.CachedStrings[5121] ?? ViewStrings.LoadString(5121, 122497, 14);
		}

		public static string GetString5122()
		{
			return ViewStrings.CachedStrings[5122] ?? ViewStrings.LoadString(5122, 122511, 14);
		}

		public static string GetString5123()
		{
			return ViewStrings.CachedStrings[5123] ?? ViewStrings.LoadString(5123, 122525, 19);
		}

		public static string GetString5124()
		{
			return ViewStrings.CachedStrings[5124] ?? ViewStrings.LoadString(5124, 122544, 18);
		}

		public static string GetString5125()
		{
			return ViewStrings.CachedStrings[5125] ?? ViewStrings.LoadString(5125, 122562, 13);
		}

		public static string GetString5126()
		{
			return ViewStrings.CachedStrings[5126] ?? ViewStrings.LoadString(5126, 122575, 14);
		}

		public static string GetString5127()
		{
			return ViewStrings.CachedStrings[5127] ?? ViewStrings.LoadString(5127, 122589, 14);
		}

		public static string GetString5128()
		{
			return ViewStrings.CachedStrings[5128] ?? ViewStrings.LoadString(5128, 122603, 13);
		}

		public static string GetString5129()
		{
			return ViewStrings.CachedStrings[5129] ?? ViewStrings.LoadString(5129, 122616, 13);
		}

		public static string GetString5130()
		{
			// 122629 + 11 = 122640 for GetString5131, whose 15 then leads to 122655.
			return ViewStrings.CachedStrings[5130] ?? ViewStrings.LoadString(5130, 122629, 11);
		}

		public static string GetString5131()
		{
			return ViewStrings.CachedStrings[5131] ?? ViewStrings.LoadString(5131, 122640, 15);
		}

		public static string GetString5132()
		{
			return ViewStrings.CachedStrings[5132] ?? ViewStrings.LoadString(5132, 122655, 13);
		}

		public static string GetString5133()
		{
			return ViewStrings.CachedStrings[5133] ?? ViewStrings.LoadString(5133, 122668, 15);
		}

		public static string GetString5134()
		{
			return ViewStrings.CachedStrings[5134] ?? ViewStrings.LoadString(5134, 122683, 16);
		}

		public static string GetString5135()
		{
			return ViewStrings.CachedStrings[5135] ?? ViewStrings.LoadString(5135, 122699, 20);
		}

		public static string GetString5136()
		{
			return ViewStrings.CachedStrings[5136] ?? ViewStrings.LoadString(5136, 122719, 24);
		}

		public static string GetString5137()
		{
			return ViewStrings.CachedStrings[5137] ?? ViewStrings.LoadString(5137, 122743, 18);
		}

		public static string GetString5138()
		{
			// A step of 40 takes the chain from 122761 to 122801 for GetString5139.
			return ViewStrings.CachedStrings[5138] ?? ViewStrings.LoadString(5138, 122761, 40);
		}

		public static string GetString5139()
		{
			return ViewStrings.CachedStrings[5139] ?? ViewStrings.LoadString(5139, 122801, 10);
		}

		public static string GetString5140()
		{
			return ViewStrings.CachedStrings[5140] ?? ViewStrings.LoadString(5140, 122811, 20);
		}

		public static string GetString5141()
		{
			// 122831 + 31 = 122862, the second argument of GetString5142.
			return ViewStrings.CachedStrings[5141] ?? ViewStrings.LoadString(5141, 122831, 31);
		}

		public static string GetString5142()
		{
			return ViewStrings.CachedStrings[5142] ?? ViewStrings.LoadString(5142, 122862, 14);
		}

		public static string GetString5143()
		{
			return ViewStrings.CachedStrings[5143] ?? ViewStrings.LoadString(5143, 122876, 17);
		}

		public static string GetString5144()
		{
			// 122893 + 51 = 122944. This is the largest step between GetString5099 and
			// GetString5169.
			return ViewStrings.CachedStrings[5144] ?? ViewStrings.LoadString(5144, 122893, 51);
		}

		public static string GetString5145()
		{
			return ViewStrings.CachedStrings[5145] ?? ViewStrings.LoadString(5145, 122944, 12);
		}

		public static string GetString5146()
		{
			return ViewStrings.CachedStrings[5146] ?? ViewStrings.LoadString(5146, 122956, 13);
		}

		public static string GetString5147()
		{
			// 122969 + 44 = 123013 for GetString5148.
			return ViewStrings.CachedStrings[5147] ?? ViewStrings.LoadString(5147, 122969, 44);
		}

		public static string GetString5148()
		{
			return ViewStrings.CachedStrings[5148] ?? ViewStrings.LoadString(5148, 123013, 19);
		}

		public static string GetString5149()
		{
			return ViewStrings.CachedStrings[5149] ?? ViewStrings.LoadString(5149, 123032, 19);
		}

		public static string GetString5150()
		{
			// 123051 + 42 = 123093, after which GetString5151 adds only 8.
			return ViewStrings.CachedStrings[5150] ?? ViewStrings.LoadString(5150, 123051, 42);
		}

		public static string GetString5151()
		{
			return ViewStrings.CachedStrings[5151] ?? ViewStrings.LoadString(5151, 123093, 8);
		}

		public static string GetString5152()
		{
			return ViewStrings.CachedStrings[5152] ?? ViewStrings.LoadString(5152, 123101, 19);
		}

		public static string GetString5153()
		{
			// 123120 + 45 = 123165, the value GetString5154 passes.
			return ViewStrings.CachedStrings[5153] ?? ViewStrings.LoadString(5153, 123120, 45);
		}

		public static string GetString5154()
		{
			return ViewStrings.CachedStrings[5154] ?? ViewStrings.LoadString(5154, 123165, 19);
		}

		public static string GetString5155()
		{
			// 123184 + 78 = 123262 for GetString5156.
			return ViewStrings.CachedStrings[5155] ?? ViewStrings.LoadString(5155, 123184, 78);
		}

		public static string GetString5156()
		{
			return ViewStrings.CachedStrings[5156] ?? ViewStrings.LoadString(5156, 123262, 17);
		}

		public static string GetString5157()
		{
			return ViewStrings.CachedStrings[5157] ?? ViewStrings.LoadString(5157, 123279, 16);
		}

		public static string GetString5158()
		{
			return ViewStrings.CachedStrings[5158] ?? ViewStrings.LoadString(5158, 123295, 15);
		}

		public static string GetString5159()
		{
			return ViewStrings.CachedStrings[5159] ?? ViewStrings.LoadString(5159, 123310, 14);
		}

		public static string GetString5160()
		{
			return ViewStrings.CachedStrings[5160] ?? ViewStrings.LoadString(5160, 123324, 15);
		}

		public static string GetString5161()
		{
			return ViewStrings.CachedStrings[5161] ?? ViewStrings.LoadString(5161, 123339, 18);
		}

		public static string GetString5162()
		{
			return ViewStrings.CachedStrings[5162] ?? ViewStrings.LoadString(5162, 123357, 20);
		}

		public static string GetString5163()
		{
			// 123377 + 14 = 123391, continuing the run of mid-sized steps between 11 and 20.
			return ViewStrings.CachedStrings[5163] ?? ViewStrings.LoadString(5163, 123377, 14);
		}

		public static string GetString5164()
		{
			return ViewStrings.CachedStrings[5164] ?? ViewStrings.LoadString(5164, 123391, 11);
		}

		public static string GetString5165()
		{
			return ViewStrings.CachedStrings[5165] ?? ViewStrings.LoadString(5165, 123402, 17);
		}

		public static string GetString5166()
		{
			return ViewStrings.CachedStrings[5166] ?? ViewStrings.LoadString(5166, 123419, 15);
		}

		public static string GetString5167()
		{
			return ViewStrings.CachedStrings[5167] ?? ViewStrings.LoadString(5167, 123434, 18);
		}

		public static string GetString5168()
		{
			return ViewStrings.CachedStrings[5168] ?? ViewStrings.LoadString(5168, 123452, 14);
		}

		public static string GetString5169()
		{
			return ViewStrings.CachedStrings[5169] ?? ViewStrings.LoadString(5169, 123466, 17);
		}

		public static string GetString5170()
		{
			// The second largest third argument, 140, moves the chain from 123483 to 123623 for
			// GetString5171.
			return ViewStrings.CachedStrings[5170] ?? ViewStrings.LoadString(5170, 123483, 140);
		}

		public static string GetString5171()
		{
			return ViewStrings.CachedStrings[5171] ?? ViewStrings.LoadString(5171, 123623, 15);
		}

		public static string GetString5172()
		{
			return ViewStrings.CachedStrings[5172] ?? ViewStrings.LoadString(5172, 123638, 16);
		}

		public static string GetString5173()
		{
			return ViewStrings.CachedStrings[5173] ?? ViewStrings.LoadString(5173, 123654, 10);
		}

		public static string GetString5174()
		{
			return ViewStrings.CachedStrings[5174] ?? ViewStrings.LoadString(5174, 123664, 12);
		}

		public static string GetString5175()
		{
			return ViewStrings.CachedStrings[5175] ?? ViewStrings.LoadString(5175, 123676, 18);
		}

		public static string GetString5176()
		{
			return ViewStrings.CachedStrings[5176] ?? ViewStrings.LoadString(5176, 123694, 13);
		}

		public static string GetString5177()
		{
			// The shortest step so far: 123707 + 5 = 123712, where GetString5178 continues.
			return ViewStrings.CachedStrings[5177] ?? ViewStrings.LoadString(5177, 123707, 5);
		}

		public static string GetString5178()
		{
			return ViewStrings.CachedStrings[5178] ?? ViewStrings.LoadString(5178, 123712, 15);
		}

		public static string GetString5179()
		{
			// 123727 + 7 = 123734, one of several 7s in this stretch, alongside GetString5189 and
			// GetString5209.
			return ViewStrings.CachedStrings[5179] ?? ViewStrings.LoadString(5179, 123727, 7);
		}

		public static string GetString5180()
		{
			return ViewStrings.CachedStrings[5180] ?? ViewStrings.LoadString(5180, 123734, 15);
		}

		public static string GetString5181()
		{
			return ViewStrings.CachedStrings[5181] ?? ViewStrings.LoadString(5181, 123749, 15);
		}

		public static string GetString5182()
		{
			return ViewStrings.CachedStrings[5182] ?? ViewStrings.LoadString(5182, 123764, 13);
		}

		public static string GetString5183()
		{
			return ViewStrings.CachedStrings[5183] ?? ViewStrings.LoadString(5183, 123777, 15);
		}

		public static string GetString5184()
		{
			return ViewStrings.CachedStrings[5184] ?? ViewStrings.LoadString(5184, 123792, 9);
		}

		public static string GetString5185()
		{
			return ViewStrings.CachedStrings[5185] ?? ViewStrings.LoadString(5185, 123801, 15);
		}

		public static string GetString5186()
		{
			return ViewStrings.CachedStrings[5186] ?? ViewStrings.LoadString(5186, 123816, 15);
		}

		public static string GetString5187()
		{
			return ViewStrings.CachedStrings[5187] ?? ViewStrings.LoadString(5187, 123831, 13);
		}

		public static string GetString5188()
		{
			return ViewStrings.CachedStrings[5188] ?? ViewStrings.LoadString(5188, 123844, 15);
		}

		public static string GetString5189()
		{
			return ViewStrings.CachedStrings[5189] ?? ViewStrings.LoadString(5189, 123859, 7);
		}

		public static string GetString5190()
		{
			// GetString5190, GetString5191 and GetString5192 each pass 15. Together they move the
			// chain from 123866 to 123911, which is 123866 + 45.
			return ViewStrings.CachedStrings[5190] ?? ViewStrings.LoadString(5190, 123866, 15);
		}

		public static string GetString5191()
		{
			return ViewStrings.CachedStrings[5191] ?? ViewStrings.LoadString(5191, 123881, 15);
		}

		public static string GetString5192()
		{
			return ViewStrings.CachedStrings[5192] ?? ViewStrings.LoadString(5192, 123896, 15);
		}

		public static string GetString5193()
		{
			return ViewStrings.CachedStrings[5193] ?? ViewStrings.LoadString(5193, 123911, 17);
		}

		public static string GetString5194()
		{
			// 123928 + 9 = 123937 for GetString5195.
			return ViewStrings.CachedStrings[5194] ?? ViewStrings.LoadString(5194, 123928, 9);
		}

		public static string GetString5195()
		{
			return ViewStrings.CachedStrings[5195] ?? ViewStrings.LoadString(5195, 123937, 17);
		}

		public static string GetString5196()
		{
			return ViewStrings.CachedStrings[5196] ?? ViewStrings.LoadString(5196, 123954, 17);
		}

		public static string GetString5197()
		{
			return ViewStrings.CachedStrings[5197] ?? ViewStrings.LoadString(5197, 123971, 13);
		}

		public static string GetString5198()
		{
			return ViewStrings.CachedStrings[5198] ?? ViewStrings.LoadString(5198, 123984, 15);
		}

		public static string GetString5199()
		{
			return ViewStrings.CachedStrings[5199] ?? ViewStrings.LoadString(5199, 123999, 10);
		}

		public static string GetString5200()
		{
			return ViewStrings.CachedStrings[5200] ?? ViewStrings.LoadString(5200, 124009, 15);
		}

		public static string GetString5201()
		{
			return ViewStrings.CachedStrings[5201] ?? ViewStrings.LoadString(5201, 124024, 15);
		}

		public static string GetString5202()
		{
			return ViewStrings.CachedStrings[5202] ?? ViewStrings.LoadString(5202, 124039, 14);
		}

		public static string GetString5203()
		{
			return ViewStrings.CachedStrings[5203] ?? ViewStrings.LoadString(5203, 124053, 16);
		}

		public static string GetString5204()
		{
			// 124069 + 8 = 124077, the value GetString5205 passes.
			return ViewStrings.CachedStrings[5204] ?? ViewStrings.LoadString(5204, 124069, 8);
		}

		public static string GetString5205()
		{
			return ViewStrings.CachedStrings[5205] ?? ViewStrings.LoadString(5205, 124077, 16);
		}

		public static string GetString5206()
		{
			return ViewStrings.CachedStrings[5206] ?? ViewStrings.LoadString(5206, 124093, 16);
		}

		public static string GetString5207()
		{
			return ViewStrings.CachedStrings[5207] ?? ViewStrings.LoadString(5207, 124109, 13);
		}

		public static string GetString5208()
		{
			return ViewStrings.CachedStrings[5208] ?? ViewStrings.LoadString(5208, 124122, 15);
		}

		public static string GetString5209()
		{
			return ViewStrings.CachedStrings[5209] ?? ViewStrings.LoadString(5209, 124137, 7);
		}

		public static string GetString5210()
		{
			return ViewStrings.CachedStrings[5210] ?? ViewStrings.LoadString(5210, 124144, 15);
		}

		public static string GetString5211()
		{
			return ViewStrings.CachedStrings[5211] ?? ViewStrings.LoadString(5211, 124159, 15);
		}

		public static string GetString5212()
		{
			// 124174 + 39 = 124213, the largest step between GetString5171 and GetString5239.
			return ViewStrings.CachedStrings[5212] ?? ViewStrings.LoadString(5212, 124174, 39);
		}

		public static string GetString5213()
		{
			return ViewStrings.CachedStrings[5213] ?? ViewStrings.LoadString(5213, 124213, 24);
		}

		public static string GetString5214()
		{
			return ViewStrings.CachedStrings[5214] ?? ViewStrings.LoadString(5214, 124237, 21);
		}

		public static string GetString5215()
		{
			return ViewStrings.CachedStrings[5215] ?? ViewStrings.LoadString(5215, 124258, 15);
		}

		public static string GetString5216()
		{
			return ViewStrings.CachedStrings[5216] ?? ViewStrings.LoadString(5216, 124273, 18);
		}

		public static string GetString5217()
		{
			return ViewStrings.CachedStrings[5217] ?? ViewStrings.LoadString(5217, 124291, 22);
		}

		public static string GetString5218()
		{
			return ViewStrings.CachedStrings[5218] ?? ViewStrings.LoadString(5218, 124313, 19);
		}

		public static string GetString5219()
		{
			return ViewStrings.CachedStrings[5219] ?? ViewStrings.LoadString(5219, 124332, 16);
		}

		public static string GetString5220()
		{
			return ViewStrings.CachedStrings[5220] ?? ViewStrings.LoadString(5220, 124348, 23);
		}

		public static string GetString5221()
		{
			return ViewStrings.CachedStrings[5221] ?? ViewStrings.LoadString(5221, 124371, 20);
		}

		public static string GetString5222()
		{
			return ViewStrings.CachedStrings[5222] ?? ViewStrings.LoadString(5222, 124391, 17);
		}

		public static string GetString5223()
		{
			// 124408 + 24 = 124432 for GetString5224.
			return ViewStrings.CachedStrings[5223] ?? ViewStrings.LoadString(5223, 124408, 24);
		}

		public static string GetString5224()
		{
			return ViewStrings.CachedStrings[5224] ?? ViewStrings.LoadString(5224, 124432, 21);
		}

		public static string GetString5225()
		{
			return ViewStrings.CachedStrings[5225] ?? ViewStrings.LoadString(5225, 124453, 18);
		}

		public static string GetString5226()
		{
			return ViewStrings.CachedStrings[5226] ?? ViewStrings.LoadString(5226, 124471, 23);
		}

		public static string GetString5227()
		{
			return ViewStrings.CachedStrings[5227] ?? ViewStrings.LoadString(5227, 124494, 7);
		}

		public static string GetString5228()
		{
			return ViewStrings.CachedStrings[5228] ?? ViewStrings.LoadString(5228, 124501, 15);
		}

		public static string GetString5229()
		{
			return ViewStrings.CachedStrings[5229] ?? ViewStrings.LoadString(5229, 124516, 16);
		}

		public static string GetString5230()
		{
			return ViewStrings.CachedStrings[5230] ?? ViewStrings.LoadString(5230, 124532, 17);
		}

		public static string GetString5231()
		{
			return ViewStrings.CachedStrings[5231] ?? ViewStrings.LoadString(5231, 124549, 17);
		}

		public static string GetString5232()
		{
			// 124566 + 6 = 124572, where GetString5233 continues with 20.
			return ViewStrings.CachedStrings[5232] ?? ViewStrings.LoadString(5232, 124566, 6);
		}

		public static string GetString5233()
		{
			return ViewStrings.CachedStrings[5233] ?? ViewStrings.LoadString(5233, 124572, 20);
		}

		public static string GetString5234()
		{
			return ViewStrings.CachedStrings[5234] ?? ViewStrings.LoadString(5234, 124592, 24);
		}

		public static string GetString5235()
		{
			return ViewStrings.CachedStrings[5235] ?? ViewStrings.LoadString(5235, 124616, 23);
		}

		public static string GetString5236()
		{
			return ViewStrings.CachedStrings[5236] ?? ViewStrings.LoadString(5236, 124639, 19);
		}

		public static string GetString5237()
		{
			return ViewStrings.CachedStrings[5237] ?? ViewStrings.LoadString(5237, 124658, 21);
		}

		public static string GetString5238()
		{
			return ViewStrings.CachedStrings[5238] ?? ViewStrings.LoadString(5238, 124679, 19);
		}

		public static string GetString5239()
		{
			return ViewStrings.CachedStrings[5239] ?? ViewStrings.LoadString(5239, 124698, 20);
		}

		public static string GetString5240()
		{
			// 124718 + 43 = 124761 for GetString5241.
			return ViewStrings.CachedStrings[5240] ?? ViewStrings.LoadString(5240, 124718, 43);
		}

		public static string GetString5241()
		{
			return ViewStrings.CachedStrings[5241] ?? ViewStrings.LoadString(5241, 124761, 16);
		}

		public static string GetString5242()
		{
			return ViewStrings.CachedStrings[5242] ?? ViewStrings.LoadString(5242, 124777, 15);
		}

		public static string GetString5243()
		{
			return ViewStrings.CachedStrings[5243] ?? ViewStrings.LoadString(5243, 124792, 14);
		}

		public static string GetString5244()
		{
			// GetString5244 passes 6 and GetString5245 passes 8, so the chain goes 124806, 124812,
			// 124820.
			return ViewStrings.CachedStrings[5244] ?? ViewStrings.LoadString(5244, 124806, 6);
		}

		public static string GetString5245()
		{
			return ViewStrings.CachedStrings[5245] ?? ViewStrings.LoadString(5245, 124812, 8);
		}

		public static string GetString5246()
		{
			return ViewStrings.CachedStrings[5246] ?? ViewStrings.LoadString(5246, 124820, 11);
		}

		public static string GetString5247()
		{
			return ViewStrings.CachedStrings[5247] ?? ViewStrings.LoadString(5247, 124831, 11);
		}

		public static string GetString5248()
		{
			return ViewStrings.CachedStrings[5248] ?? ViewStrings.LoadString(5248, 124842, 16);
		}

		public static string GetString5249()
		{
			return ViewStrings.CachedStrings[5249] ?? ViewStrings.LoadString(5249, 124858, 21);
		}

		public static string GetString5250()
		{
			return ViewStrings.CachedStrings[5250] ?? ViewStrings.LoadString(5250, 124879, 10);
		}

		public static string GetString5251()
		{
			return ViewStrings.CachedStrings[5251] ?? ViewStrings.LoadString(5251, 124889, 15);
		}

		public static string GetString5252()
		{
			// 124904 + 42 = 124946, the second argument of GetString5253.
			return ViewStrings.CachedStrings[5252] ?? ViewStrings.LoadString(5252, 124904, 42);
		}

		public static string GetString5253()
		{
			return ViewStrings.CachedStrings[5253] ?? ViewStrings.LoadString(5253, 124946, 11);
		}

		public static string GetString5254()
		{
			return ViewStrings.CachedStrings[5254] ?? ViewStrings.LoadString(5254, 124957, 18);
		}

		public static string GetString5255()
		{
			return ViewStrings.CachedStrings[5255] ?? ViewStrings.LoadString(5255, 124975, 25);
		}

		public static string GetString5256()
		{
			return ViewStrings.CachedStrings[5256] ?? ViewStrings.LoadString(5256, 125000, 19);
		}

		public static string GetString5257()
		{
			return ViewStrings.CachedStrings[5257] ?? ViewStrings.LoadString(5257, 125019, 25);
		}

		public static string GetString5258()
		{
			return ViewStrings.CachedStrings[5258] ?? ViewStrings.LoadString(5258, 125044, 17);
		}

		public static string GetString5259()
		{
			return ViewStrings.CachedStrings[5259] ?? ViewStrings.LoadString(5259, 125061, 16);
		}

		public static string GetString5260()
		{
			return ViewStrings.CachedStrings[5260] ?? ViewStrings.LoadString(5260, 125077, 22);
		}

		public static string GetString5261()
		{
			return ViewStrings.CachedStrings[5261] ?? ViewStrings.LoadString(5261, 125099, 20);
		}

		public static string GetString5262()
		{
			return ViewStrings.CachedStrings[5262] ?? ViewStrings.LoadString(5262, 125119, 21);
		}

		public static string GetString5263()
		{
			return ViewStrings.CachedStrings[5263] ?? ViewStrings.LoadString(5263, 125140, 20);
		}

		public static string GetString5264()
		{
			return ViewStrings.CachedStrings[5264] ?? ViewStrings.LoadString(5264, 125160, 22);
		}

		public static string GetString5265()
		{
			return ViewStrings.CachedStrings[5265] ?? ViewStrings.LoadString(5265, 125182, 23);
		}

		public static string GetString5266()
		{
			// GetString5266 and GetString5267 each pass 30. Together they take the chain from
			// 125205 to 125265, which is 125205 + 60.
			return ViewStrings.CachedStrings[5266] ?? ViewStrings.LoadString(5266, 125205, 30);
		}

		public static string GetString5267()
		{
			return ViewStrings.CachedStrings[5267] ?? ViewStrings.LoadString(5267, 125235, 30);
		}

		public static string GetString5268()
		{
			return ViewStrings.CachedStrings[5268] ?? ViewStrings.LoadString(5268, 125265, 17);
		}

		public static string GetString5269()
		{
			return ViewStrings.CachedStrings[5269] ?? ViewStrings.LoadString(5269, 125282, 16);
		}

		public static string GetString5270()
		{
			return ViewStrings.CachedStrings[5270] ?? ViewStrings.LoadString(5270, 125298, 22);
		}

		public static string GetString5271()
		{
			return ViewStrings.CachedStrings[5271] ?? ViewStrings.LoadString(5271, 125320, 13);
		}

		public static string GetString5272()
		{
			return ViewStrings.CachedStrings[5272] ?? ViewStrings.LoadString(5272, 125333, 15);
		}

		public static string GetString5273()
		{
			return ViewStrings.CachedStrings[5273] ?? ViewStrings.LoadString(5273, 125348, 16);
		}

		public static string GetString5274()
		{
			return ViewStrings.CachedStrings[5274] ?? ViewStrings.LoadString(5274, 125364, 17);
		}

		public static string GetString5275()
		{
			return ViewStrings.CachedStrings[5275] ?? ViewStrings.LoadString(5275, 125381, 17);
		}

		public static string GetString5276()
		{
			// GetString5276 and GetString5277 each pass 25, so the values run 125398, 125423,
			// 125448.
			return ViewStrings.CachedStrings[5276] ?? ViewStrings.LoadString(5276, 125398, 25);
		}

		public static string GetString5277()
		{
			return ViewStrings.CachedStrings[5277] ?? ViewStrings.LoadString(5277, 125423, 25);
		}

		public static string GetString5278()
		{
			return ViewStrings.CachedStrings[5278] ?? ViewStrings.LoadString(5278, 125448, 27);
		}

		public static string GetString5279()
		{
			// 125475 + 47 = 125522 for GetString5280.
			return ViewStrings.CachedStrings[5279] ?? ViewStrings.LoadString(5279, 125475, 47);
		}

		public static string GetString5280()
		{
			return ViewStrings.CachedStrings[5280] ?? ViewStrings.LoadString(5280, 125522, 21);
		}

		public static string GetString5281()
		{
			return ViewStrings.CachedStrings[5281] ?? ViewStrings.LoadString(5281, 125543, 27);
		}

		public static string GetString5282()
		{
			// A step of 116 moves the chain from 125570 to 125686.
			return ViewStrings.CachedStrings[5282] ?? ViewStrings.LoadString(5282, 125570, 116);
		}

		public static string GetString5283()
		{
			// Right after the 116 above comes 122: 125686 + 122 = 125808. The two calls together
			// cover 238 from 125570.
			return ViewStrings.CachedStrings[5283] ?? ViewStrings.LoadString(5283, 125686, 122);
		}

		public static string GetString5284()
		{
			return ViewStrings.CachedStrings[5284] ?? ViewStrings.LoadString(5284, 125808, 13);
		}

		public static string GetString5285()
		{
			return ViewStrings.CachedStrings[5285] ?? ViewStrings.LoadString(5285, 125821, 31);
		}

		public static string GetString5286()
		{
			return ViewStrings.CachedStrings[5286] ?? ViewStrings.LoadString(5286, 125852, 17);
		}

		public static string GetString5287()
		{
			// 125869 + 70 = 125939, the value GetString5288 passes.
			return ViewStrings.CachedStrings[5287] ?? ViewStrings.LoadString(5287, 125869, 70);
		}

		public static string GetString5288()
		{
			return ViewStrings.CachedStrings[5288] ?? ViewStrings.LoadString(5288, 125939, 18);
		}

		public static string GetString5289()
		{
			// 125957 + 72 = 126029 for GetString5290.
			return ViewStrings.CachedStrings[5289] ?? ViewStrings.LoadString(5289, 125957, 72);
		}

		public static string GetString5290()
		{
			return ViewStrings.CachedStrings[5290] ?? ViewStrings.LoadString(5290, 126029, 16);
		}

		public static string GetString5291()
		{
			// 126045 + 77 = 126122, the value GetString5292 passes.
			return ViewStrings.CachedStrings[5291] ?? ViewStrings.LoadString(5291, 126045, 77);
		}

		public static string GetString5292()
		{
			return ViewStrings.CachedStrings[5292] ?? ViewStrings.LoadString(5292, 126122, 18);
		}

		public static string GetString5293()
		{
			// 126140 + 38 = 126178, which feeds the 73 step in GetString5294.
			return ViewStrings.CachedStrings[5293] ?? ViewStrings.LoadString(5293, 126140, 38);
		}

		public static string GetString5294()
		{
			// 126178 + 73 = 126251, the second argument of the smallest step that follows.
			return ViewStrings.CachedStrings[5294] ?? ViewStrings.LoadString(5294, 126178, 73);
		}

		public static string GetString5295()
		{
			// Its third argument of 2 ties with GetString5303 for the smallest here, so
			// GetString5296 starts at 126253.
			return ViewStrings.CachedStrings[5295] ?? ViewStrings.LoadString(5295, 126251, 2);
		}

		public static string GetString5296()
		{
			return ViewStrings.CachedStrings[5296] ?? ViewStrings.LoadString(5296, 126253, 18);
		}

		public static string GetString5297()
		{
			// 126271 + 75 = 126346 for GetString5298.
			return ViewStrings.CachedStrings[5297] ?? ViewStrings.LoadString(5297, 126271, 75);
		}

		public static string GetString5298()
		{
			return ViewStrings.CachedStrings[5298] ?? ViewStrings.LoadString(5298, 126346, 16);
		}

		public static string GetString5299()
		{
			return ViewStrings.CachedStrings[5299] ?? ViewStrings.LoadString(5299, 126362, 16);
		}

		public static string GetString5300()
		{
			// A step of 5 moves the chain from 126378 to 126383, the second argument of
			// GetString5301.
			return ViewStrings.CachedStrings[5300] ?? ViewStrings.LoadString(5300, 126378, 5);
		}

		public static string GetString5301()
		{
			return ViewStrings.CachedStrings[5301] ?? ViewStrings.LoadString(5301, 126383, 42);
		}

		public static string GetString5302()
		{
			// 126425 + 113 = 126538, the second argument of GetString5303.
			return ViewStrings.CachedStrings[5302] ?? ViewStrings.LoadString(5302, 126425, 113);
		}

		public static string GetString5303()
		{
			// A second step of 2: 126538 + 2 = 126540, where GetString5304 continues.
			return ViewStrings.CachedStrings[5303] ?? ViewStrings.LoadString(5303, 126538, 2);
		}

		public static string GetString5304()
		{
			return ViewStrings.CachedStrings[5304] ?? ViewStrings.LoadString(5304, 126540, 13);
		}

		public static string GetString5305()
		{
			return ViewStrings.CachedStrings[5305] ?? ViewStrings.LoadString(5305, 126553, 20);
		}

		public static string GetString5306()
		{
			return ViewStrings.CachedStrings[5306] ?? ViewStrings.LoadString(5306, 126573, 14);
		}

		public static string GetString5307()
		{
			return ViewStrings.CachedStrings[5307] ?? ViewStrings.LoadString(5307, 126587, 13);
		}

		public static string GetString5308()
		{
			return ViewStrings.CachedStrings[5308] ?? ViewStrings.LoadString(5308, 126600, 19);
		}

		public static string GetString5309()
		{
			return ViewStrings.CachedStrings[5309] ?? ViewStrings.LoadString(5309, 126619, 16);
		}

		public static string GetString5310()
		{
			return ViewStrings.CachedStrings[5310] ?? ViewStrings.LoadString(5310, 126635, 17);
		}

		public static string GetString5311()
		{
			// 126652 + 65 = 126717 for GetString5312.
			return ViewStrings.CachedStrings[5311] ?? ViewStrings.LoadString(5311, 126652, 65);
		}

		public static string GetString5312()
		{
			return ViewStrings.CachedStrings[5312] ?? ViewStrings.LoadString(5312, 126717, 27);
		}

		public static string GetString5313()
		{
			return ViewStrings.CachedStrings[5313] ?? ViewStrings.LoadString(5313, 126744, 17);
		}

		public static string GetString5314()
		{
			return ViewStrings.CachedStrings[5314] ?? ViewStrings.LoadString(5314, 126761, 21);
		}

		public static string GetString5315()
		{
			return ViewStrings.CachedStrings[5315] ?? ViewStrings.LoadString(5315, 126782, 16);
		}

		public static string GetString5316()
		{
			return ViewStrings.CachedStrings[5316] ?? ViewStrings.LoadString(5316, 126798, 22);
		}

		public static string GetString5317()
		{
			return ViewStrings.CachedStrings[5317] ?? ViewStrings.LoadString(5317, 126820, 20);
		}

		public static string GetString5318()
		{
			// 126840 + 44 = 126884, the value GetString5319 passes.
			return ViewStrings.CachedStrings[5318] ?? ViewStrings.LoadString(5318, 126840, 44);
		}

		public static string GetString5319()
		{
			return ViewStrings.CachedStrings[5319] ?? ViewStrings.LoadString(5319, 126884, 24);
		}

		public static string GetString5320()
		{
			// 126908 + 47 = 126955 for GetString5321.
			return ViewStrings.CachedStrings[5320] ?? ViewStrings.LoadString(5320, 126908, 47);
		}

		public static string GetString5321()
		{
			return ViewStrings.CachedStrings[5321] ?? ViewStrings.LoadString(5321, 126955, 23);
		}

		public static string GetString5322()
		{
			return ViewStrings.CachedStrings[5322] ?? ViewStrings.LoadString(5322, 126978, 13);
		}

		public static string GetString5323()
		{
			return ViewStrings.CachedStrings[5323] ?? ViewStrings.LoadString(5323, 126991, 15);
		}

		public static string GetString5324()
		{
			return ViewStrings.CachedStrings[5324] ?? ViewStrings.LoadString(5324, 127006, 14);
		}

		public static string GetString5325()
		{
			return ViewStrings.CachedStrings[5325] ?? ViewStrings.LoadString(5325, 127020, 21);
		}

		public static string GetString5326()
		{
			return ViewStrings.CachedStrings[5326] ?? ViewStrings.LoadString(5326, 127041, 7);
		}

		public static string GetString5327()
		{
			return ViewStrings.CachedStrings[5327] ?? ViewStrings.LoadString(5327, 127048, 13);
		}

		public static string GetString5328()
		{
			return ViewStrings.CachedStrings[5328] ?? ViewStrings.LoadString(5328, 127061, 14);
		}

		public static string GetString5329()
		{
			return ViewStrings.CachedStrings[5329] ?? ViewStrings.LoadString(5329, 127075, 13);
		}

		public static string GetString5330()
		{
			// 127088 + 40 = 127128, the start for GetString5331.
			return ViewStrings.CachedStrings[5330] ?? ViewStrings.LoadString(5330, 127088, 40);
		}

		public static string GetString5331()
		{
			return ViewStrings.CachedStrings[5331] ?? ViewStrings.LoadString(5331, 127128, 22);
		}

		public static string GetString5332()
		{
			return ViewStrings.CachedStrings[5332] ?? ViewStrings.LoadString(5332, 127150, 23);
		}

		public static string GetString5333()
		{
			return ViewStrings.CachedStrings[5333] ?? ViewStrings.LoadString(5333, 127173, 21);
		}

		public static string GetString5334()
		{
			// GetString5334, GetString5335 and GetString5336 pass 9, 9 and 7. Together they move
			// the chain from 127194 to 127219, which is 127194 + 25.
			return ViewStrings.CachedStrings[5334] ?? ViewStrings.LoadString(5334, 127194, 9);
		}

		public static string GetString5335()
		{
			return ViewStrings.CachedStrings[5335] ?? ViewStrings.LoadString(5335, 127203, 9);
		}

		public static string GetString5336()
		{
			return ViewStrings.CachedStrings[5336] ?? ViewStrings.LoadString(5336, 127212, 7);
		}

		public static string GetString5337()
		{
			// 127219 + 34 = 127253 for GetString5338.
			return ViewStrings.CachedStrings[5337] ?? ViewStrings.LoadString(5337, 127219, 34);
		}

		public static string GetString5338()
		{
			return ViewStrings.CachedStrings[5338] ?? ViewStrings.LoadString(5338, 127253, 18);
		}

		public static string GetString5339()
		{
			return ViewStrings.CachedStrings[5339] ?? ViewStrings.LoadString(5339, 127271, 21);
		}

		public static string GetString5340()
		{
			// 127292 + 44 = 127336, where GetString5341 continues with 11.
			return ViewStrings.CachedStrings[5340] ?? ViewStrings.LoadString(5340, 127292, 44);
		}

		public static string GetString5341()
		{
			return ViewStrings.CachedStrings[5341] ?? ViewStrings.LoadString(5341, 127336, 11);
		}

		public static string GetString5342()
		{
			return ViewStrings.CachedStrings[5342] ?? ViewStrings.LoadString(5342, 127347, 15);
		}

		public static string GetString5343()
		{
			return ViewStrings.CachedStrings[5343] ?? ViewStrings.LoadString(5343, 127362, 11);
		}

		public static string GetString5344()
		{
			return ViewStrings.CachedStrings[5344] ?? ViewStrings.LoadString(5344, 127373, 25);
		}

		public static string GetString5345()
		{
			return ViewStrings.CachedStrings[5345] ?? ViewStrings.LoadString(5345, 127398, 17);
		}

		public static string GetString5346()
		{
			return ViewStrings.CachedStrings[5346] ?? ViewStrings.LoadString(5346, 127415, 26);
		}

		public static string GetString5347()
		{
			// 127441 + 29 = 127470, the second argument of GetString5348.
			return ViewStrings.CachedStrings[5347] ?? ViewStrings.LoadString(5347, 127441, 29);
		}

		public static string GetString5348()
		{
			return ViewStrings.CachedStrings[5348] ?? ViewStrings.LoadString(5348, 127470, 24);
		}

		public static string GetString5349()
		{
			return ViewStrings.CachedStrings[5349] ?? ViewStrings.LoadString(5349, 127494, 10);
		}

		public static string GetString5350()
		{
			return ViewStrings.CachedStrings[5350] ?? ViewStrings.LoadString(5350, 127504, 18);
		}

		public static string GetString5351()
		{
			return ViewStrings.CachedStrings[5351] ?? ViewStrings.LoadString(5351, 127522, 26);
		}

		public static string GetString5352()
		{
			return ViewStrings.CachedStrings[5352] ?? ViewStrings.LoadString(5352, 127548, 23);
		}

		public static string GetString5353()
		{
			return ViewStrings.CachedStrings[5353] ?? ViewStrings.LoadString(5353, 127571, 21);
		}

		public static string GetString5354()
		{
			return ViewStrings.CachedStrings[5354] ?? ViewStrings.LoadString(5354, 127592, 26);
		}

		public static string GetString5355()
		{
			return ViewStrings.CachedStrings[5355] ?? ViewStrings.LoadString(5355, 127618, 13);
		}

		public static string GetString5356()
		{
			return ViewStrings.CachedStrings[5356] ?? ViewStrings.LoadString(5356, 127631, 28);
		}

		public static string GetString5357()
		{
			// 127659 + 31 = 127690 for GetString5358.
			return ViewStrings.CachedStrings[5357] ?? ViewStrings.LoadString(5357, 127659, 31);
		}

		public static string GetString5358()
		{
			return ViewStrings.CachedStrings[5358] ?? ViewStrings.LoadString(5358, 127690, 23);
		}

		public static string GetString5359()
		{
			return ViewStrings.CachedStrings[5359] ?? ViewStrings.LoadString(5359, 127713, 7);
		}

		public static string GetString5360()
		{
			return ViewStrings.CachedStrings[5360] ?? ViewStrings.LoadString(5360, 127720, 14);
		}

		public static string GetString5361()
		{
			return ViewStrings.CachedStrings[5361] ?? ViewStrings.LoadString(5361, 127734, 19);
		}

		public static string GetString5362()
		{
			return ViewStrings.CachedStrings[5362] ?? ViewStrings.LoadString(5362, 127753, 20);
		}

		public static string GetString5363()
		{
			return ViewStrings.CachedStrings[5363] ?? ViewStrings.LoadString(5363, 127773, 28);
		}

		public static string GetString5364()
		{
			return ViewStrings.CachedStrings[5364] ?? ViewStrings.LoadString(5364, 127801, 24);
		}

		public static string GetString5365()
		{
			// 127825 + 54 = 127879, the largest step between GetString5331 and GetString5396.
			return ViewStrings.CachedStrings[5365] ?? ViewStrings.LoadString(5365, 127825, 54);
		}

		public static string GetString5366()
		{
			return ViewStrings.CachedStrings[5366] ?? ViewStrings.LoadString(5366, 127879, 25);
		}

		public static string GetString5367()
		{
			// 127904 + 39 = 127943 for GetString5368.
			return ViewStrings.CachedStrings[5367] ?? ViewStrings.LoadString(5367, 127904, 39);
		}

		public static string GetString5368()
		{
			return ViewStrings.CachedStrings[5368] ?? ViewStrings.LoadString(5368, 127943, 22);
		}

		public static string GetString5369()
		{
			return ViewStrings.CachedStrings[5369] ?? ViewStrings.LoadString(5369, 127965, 15);
		}

		public static string GetString5370()
		{
			return ViewStrings.CachedStrings[5370] ?? ViewStrings.LoadString(5370, 127980, 13);
		}

		public static string GetString5371()
		{
			return ViewStrings.CachedStrings[5371] ?? ViewStrings.LoadString(5371, 127993, 14);
		}

		public static string GetString5372()
		{
			// 128007 + 9 = 128016. GetString5373 then adds 16, and that brings the chain to the
			// start of the repeating run below.
			return ViewStrings.CachedStrings[5372] ?? ViewStrings.LoadString(5372, 128007, 9);
		}

		public static string GetString5373()
		{
			return ViewStrings.CachedStrings[5373] ?? ViewStrings.LoadString(5373, 128016, 16);
		}

		public static string GetString5374()
		{
			// From GetString5374 through GetString5394, the third arguments repeat 11, 13, 9. Each
			// full round therefore adds 33, for example 128032 to 128065.
			return ViewStrings.CachedStrings[5374] ?? ViewStrings.LoadString(5374, 128032, 11);
		}

		public static string GetString5375()
		{
			return ViewStrings.CachedStrings[5375] ?? ViewStrings.LoadString(5375, 128043, 13);
		}

		public static string GetString5376()
		{
			return ViewStrings.CachedStrings[5376] ?? ViewStrings.LoadString(5376, 128056, 9);
		}

		public static string GetString5377()
		{
			// Second round of the 11, 13, 9 pattern: 128065 + 11 = 128076, and adding 13 and 9
			// leads to 128098.
			return ViewStrings.CachedStrings[5377] ?? ViewStrings.LoadString(5377, 128065, 11);
		}

		public static string GetString5378()
		{
			return ViewStrings.CachedStrings[5378] ?? ViewStrings.LoadString(5378, 128076, 13);
		}

		public static string GetString5379()
		{
			return ViewStrings.CachedStrings[5379] ?? ViewStrings.LoadString(5379, 128089, 9);
		}

		public static string GetString5380()
		{
			// Third round begins: 128098 + 11 = 128109, and the round closes at 128131, which is
			// 128098 + 33.
			return ViewStrings.CachedStrings[5380] ?? ViewStrings.LoadString(5380, 128098, 11);
		}

		public static string GetString5381()
		{
			return ViewStrings.CachedStrings[5381] ?? ViewStrings.LoadString(5381, 128109, 13);
		}

		public static string GetString5382()
		{
			return ViewStrings.CachedStrings[5382] ?? ViewStrings.LoadString(5382, 128122, 9);
		}

		public static string GetString5383()
		{
			// Fourth round: 128131 + 11 = 128142, then 13 and 9 bring the chain to 128164.
			return ViewStrings.CachedStrings[5383] ?? ViewStrings.LoadString(5383, 128131, 11);
		}

		public static string GetString5384()
		{
			return ViewStrings.CachedStrings[5384] ?? ViewStrings.LoadString(5384, 128142, 13);
		}

		public static string GetString5385()
		{
			return ViewStrings.CachedStrings[5385] ?? ViewStrings.LoadString(5385, 128155, 9);
		}

		public static string GetString5386()
		{
			// Fifth round: 128164 + 11 = 128175, then 128188 and 128197.
			return ViewStrings.CachedStrings[5386] ?? ViewStrings.LoadString(5386, 128164, 11);
		}

		public static string GetString5387()
		{
			return ViewStrings.CachedStrings[5387] ?? ViewStrings.LoadString(5387, 128175, 13);
		}

		public static string GetString5388()
		{
			return ViewStrings.CachedStrings[5388] ?? ViewStrings.LoadString(5388, 128188, 9);
		}

		public static string GetString5389()
		{
			// Sixth round: 128197 + 11 = 128208, then 128221 and 128230.
			return ViewStrings.CachedStrings[5389] ?? ViewStrings.LoadString(5389, 128197, 11);
		}

		public static string GetString5390()
		{
			return ViewStrings.CachedStrings[5390] ?? ViewStrings.LoadString(5390, 128208, 13);
		}

		public static string GetString5391()
		{
			return ViewStrings.CachedStrings[5391] ?? ViewStrings.LoadString(5391, 128221, 9);
		}

		public static string GetString5392()
		{
			// Seventh and last full round: 128230 + 11 = 128241, then 13 gives 128254.
			return ViewStrings.CachedStrings[5392] ?? ViewStrings.LoadString(5392, 128230, 11);
		}

		public static string GetString5393()
		{
			return ViewStrings.CachedStrings[5393] ?? ViewStrings.LoadString(5393, 128241, 13);
		}

		public static string GetString5394()
		{
			// Its 9 ends the repeating run at 128263. GetString5395 then breaks the pattern with
			// 31.
			return ViewStrings.CachedStrings[5394] ?? ViewStrings.LoadString(5394, 128254, 9);
		}

		public static string GetString5395()
		{
			// 128263 + 31 = 128294, the second argument of the last getter.
			return ViewStrings.CachedStrings[5395] ?? ViewStrings.LoadString(5395, 128263, 31);
		}

		/// <summary>
		/// Last and highest-numbered getter. The method name, slot index and first LoadString
		/// argument all use 5396, which is the same rule every earlier getter keeps.
		/// </summary>
		public static string GetString5396()
		{
			// 128294 + 11 = 128305 ends the chain. Over all 332 getters, the third arguments
			// therefore sum to 128305 − 120972 = 7333.
			return ViewStrings.CachedStrings[5396] ?? ViewStrings.LoadString(5396, 128294, 11);
		}
	}
}
