/*
 * Picks four challenges for a Toontown Central screen and writes their texts. The constructor
 * fills defis_arrays with 25 keys. Start then drops every key whose PlayerPrefs int is 1 and draws
 * four independent indices into what is left. It turns each chosen key into a type, a count and a
 * reward, and for types 1 to 5 adds a cog department, a cog name or a minimum level.
 * defi_instantiation reads those fields and the same four indices to fill the GUIText objects
 * Intitulé1 to Intitulé4 and Récompense1 to Récompense4, so it needs Start to have run and
 * defis_arrays to be unchanged since.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

/// <summary>
/// Holds four challenge slots, numbered 1 to 4, each spread over parallel fields that share the
/// same suffix; every block of logic below is written four times, once per slot, so a rule changed
/// for one slot has to be copied to the other three to keep them alike.
/// </summary>
[Serializable]
public class defitoon_generator_TTC : UnityEngine.MonoBehaviour
{
		/// <summary>
		/// Kind of challenge in slot 1: 1 to 5 are cog-defeat challenges drawn at random, 6 is a
		/// fixed text chosen by key; it stays 0 until Start assigns it.
		/// </summary>
		public int defi1_type;

		/// <summary>
		/// How many cogs slot 1 asks for, 3 to 7 depending on the key and one less for type 3; keys
		/// that map to type 6 never assign it, so it keeps whatever value it held.
		/// </summary>
		public int defi1_nombre;

		/// <summary>
		/// 1 selects the Laff boost reward text and 2 the token text; 3, given to keys with no
		/// branch of their own, makes defi_instantiation leave Récompense1 untouched.
		/// </summary>
		public int defi1_recompense_type;

		/// <summary>
		/// Number shown with the reward, 1 to 10; the reward type 3 branch does not assign it.
		/// </summary>
		public int defi1_recompense;

		/// <summary>
		/// Slots 2, 3 and 4 give their matching fields the same meanings and ranges as slot 1.
		/// </summary>
		public int defi2_type;

		public int defi2_nombre;

		public int defi2_recompense_type;

		public int defi2_recompense;

		public int defi3_type;

		public int defi3_nombre;

		public int defi3_recompense_type;

		public int defi3_recompense;

		public int defi4_type;

		public int defi4_nombre;

		public int defi4_recompense_type;

		public int defi4_recompense;

		/// <summary>
		/// Index drawn for the cog text: 1 to 4 for a department (types 2 and 5) or 1 to 12 for a
		/// cog name (type 3); types 1, 4 and 6 leave it as it was.
		/// </summary>
		public int cog_type_defi1;

		/// <summary>
		/// Minimum cog level, 2 or 3, for types 4 and 5; types 1 to 3 set it to 0, and type 6
		/// leaves it as it was.
		/// </summary>
		public int cog_type2_defi1;

		/// <summary>
		/// Department or cog name inserted into the slot text; types 1 and 4 store the literal
		/// "Null", which their texts never display.
		/// </summary>
		public string cog_type_str_defi1;

		/// <summary>
		/// Slots 2 to 4 repeat the three cog fields with the same ranges and rules.
		/// </summary>
		public int cog_type_defi2;

		public int cog_type2_defi2;

		public string cog_type_str_defi2;

		public int cog_type_defi3;

		public int cog_type2_defi3;

		public string cog_type_str_defi3;

		public int cog_type_defi4;

		public int cog_type2_defi4;

		public string cog_type_str_defi4;

		/// <summary>
		/// Ordered list of challenge keys, each also used as a PlayerPrefs name. Order matters:
		/// with ten or more keys left, only the first ten can be picked.
		/// </summary>
		public UnityScript.Lang.Array defis_arrays;

		/// <summary>
		/// Position in the filtered defis_arrays chosen for slot 1; defi_instantiation indexes the
		/// array with it again, so both methods must see the same list.
		/// </summary>
		public int gener_defi1_random;

		/// <summary>
		/// The four indices are drawn independently, so two or more slots can land on the same key
		/// and show the same challenge.
		/// </summary>
		public int gener_defi2_random;

		public int gener_defi3_random;

		public int gener_defi4_random;

		/// <summary>
		/// Each instance builds its own list of 25 keys, and Start shrinks that instance's list
		/// only.
		/// </summary>
		public defitoon_generator_TTC()
		{
			// Keys keep this order after filtering, and removals shift later keys forward. For
			// example, once three of the first ten keys are removed, plusgag25, ttc_task_plus2pnj
			// and ttc_task_t6 move into the first ten and become pickable.
			defis_arrays = new UnityScript.Lang.Array(new object[25]
			{
				"ttc_task_plus1_1",
				"ttc_task_t1",
				"ttc_task_plus1_2",
				"ttc_task_t2",
				"ttc_task_plus1pnj_1",
				"ttc_task_t3",
				"ttc_task_plus1pnj_2",
				"ttc_task_t4",
				"ttc_task_plus2",
				"ttc_task_t5",
				"plusgag25",
				"ttc_task_plus2pnj",
				"ttc_task_t6",
				"ttc_task_plus3",
				"plusjelly",
				"ttc_task_t7",
				"ttc_task_plus3pnj",
				"ttc_expth",
				"ttc_expsq",
				"ttc_task_t8",
				"ttc_task_plus4",
				"ttc_task_t9",
				"ttc_task_t10",
				"tpttc",
				"plusdefi2"
			});
		}

		/// <summary>
		/// Unity calls this once before the component's first frame. It filters the key list, draws
		/// the four indices, then settles each slot in two passes: first key to type, count and
		/// reward, then type to cog details.
		/// </summary>
		public void Start()
		{
			// index only moves forward when nothing is removed. RemoveAt shifts the next key into
			// the current position, so advancing after a removal would skip that key unchecked.
			int index = 0;
			while (index < defis_arrays.length)
			{
				// A key missing from PlayerPrefs reads as 0 and stays; only a stored 1 removes it.
				// Example: if the keys at positions 0 and 1 are both set to 1, the loop removes at
				// 0 twice, then checks what was the third key, now at 0.
				if (UnityEngine.PlayerPrefs.GetInt(defis_arrays[index].ToString()) == 1)
				{
					defis_arrays.RemoveAt(index);
				}
				else
				{
					index++;
				}
			}
			// With ten or more keys left, choices are limited to the first ten remaining keys, in
			// list order.
			if (defis_arrays.length >= 10)
			{
				// Range(int, int) excludes its maximum, so each index is 0 to 9.
				gener_defi1_random = UnityEngine.Random.Range(0, 10);
				gener_defi2_random = UnityEngine.Random.Range(0, 10);
				gener_defi3_random = UnityEngine.Random.Range(0, 10);
				gener_defi4_random = UnityEngine.Random.Range(0, 10);
			}
			else
			{
				// With fewer than ten keys, any remaining position can be drawn, from 0 to length
				// minus 1; for example, 4 keys left gives 0 to 3.
				gener_defi1_random = UnityEngine.Random.Range(0, defis_arrays.length);
				gener_defi2_random = UnityEngine.Random.Range(0, defis_arrays.length);
				gener_defi3_random = UnityEngine.Random.Range(0, defis_arrays.length);
				gener_defi4_random = UnityEngine.Random.Range(0, defis_arrays.length);
			}
			// First pass for slot 1. The checks run in this order and the first match wins. Keys
			// are compared by value through RuntimeServices because the list holds them as
			// objects.
			if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi1_random], "ttc_task_plus1_1") || RuntimeServices.EqualityOperator(defis_arrays[gener_defi1_random], "ttc_task_plus1_2"))
			{
				// Range(1, 6) gives a random kind 1 to 5, which the second pass turns into cog
				// details.
				defi1_type = UnityEngine.Random.Range(1, 6);
				// The two +1 Laff keys ask for 3 to 5 cogs.
				defi1_nombre = UnityEngine.Random.Range(3, 6);
				defi1_recompense_type = 1;
				defi1_recompense = 1;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi1_random], "ttc_task_plus1pnj_1") || RuntimeServices.EqualityOperator(defis_arrays[gener_defi1_random], "ttc_task_plus1pnj_2"))
			{
				// Type 6 shows a fixed text with no count, so defi1_nombre is not assigned here.
				defi1_type = 6;
				defi1_recompense_type = 1;
				defi1_recompense = 1;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi1_random], "ttc_task_plus2"))
			{
				defi1_type = UnityEngine.Random.Range(1, 6);
				// 4 to 6 cogs for a +2 Laff reward.
				defi1_nombre = UnityEngine.Random.Range(4, 7);
				defi1_recompense_type = 1;
				defi1_recompense = 2;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi1_random], "ttc_task_plus2pnj"))
			{
				defi1_type = 6;
				defi1_recompense_type = 1;
				defi1_recompense = 2;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi1_random], "ttc_task_plus3"))
			{
				defi1_type = UnityEngine.Random.Range(1, 6);
				// 5 to 7 cogs for a +3 Laff reward.
				defi1_nombre = UnityEngine.Random.Range(5, 8);
				defi1_recompense_type = 1;
				defi1_recompense = 3;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi1_random], "ttc_task_plus3pnj"))
			{
				defi1_type = 6;
				defi1_recompense_type = 1;
				defi1_recompense = 3;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi1_random], "ttc_task_plus4"))
			{
				// The highest Laff reward, +4, only comes with a fixed-text challenge.
				defi1_type = 6;
				defi1_recompense_type = 1;
				defi1_recompense = 4;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi1_random], "ttc_task_t1"))
			{
				// Token 1 is a fixed-text challenge, unlike tokens 2 to 5, which draw a random cog
				// kind.
				defi1_type = 6;
				defi1_recompense_type = 2;
				defi1_recompense = 1;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi1_random], "ttc_task_t2"))
			{
				// Token keys t2 to t5 and t7 to t9 all ask for 3 to 5 cogs; only the token number
				// differs, and it follows the key's own number.
				defi1_type = UnityEngine.Random.Range(1, 6);
				defi1_nombre = UnityEngine.Random.Range(3, 6);
				defi1_recompense_type = 2;
				defi1_recompense = 2;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi1_random], "ttc_task_t3"))
			{
				defi1_type = UnityEngine.Random.Range(1, 6);
				defi1_nombre = UnityEngine.Random.Range(3, 6);
				defi1_recompense_type = 2;
				defi1_recompense = 3;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi1_random], "ttc_task_t4"))
			{
				defi1_type = UnityEngine.Random.Range(1, 6);
				defi1_nombre = UnityEngine.Random.Range(3, 6);
				defi1_recompense_type = 2;
				defi1_recompense = 4;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi1_random], "ttc_task_t5"))
			{
				defi1_type = UnityEngine.Random.Range(1, 6);
				defi1_nombre = UnityEngine.Random.Range(3, 6);
				defi1_recompense_type = 2;
				defi1_recompense = 5;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi1_random], "ttc_task_t6"))
			{
				// Tokens 6 and 10 are fixed-text challenges, like token 1.
				defi1_type = 6;
				defi1_recompense_type = 2;
				defi1_recompense = 6;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi1_random], "ttc_task_t7"))
			{
				defi1_type = UnityEngine.Random.Range(1, 6);
				defi1_nombre = UnityEngine.Random.Range(3, 6);
				defi1_recompense_type = 2;
				defi1_recompense = 7;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi1_random], "ttc_task_t8"))
			{
				defi1_type = UnityEngine.Random.Range(1, 6);
				defi1_nombre = UnityEngine.Random.Range(3, 6);
				defi1_recompense_type = 2;
				defi1_recompense = 8;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi1_random], "ttc_task_t9"))
			{
				defi1_type = UnityEngine.Random.Range(1, 6);
				defi1_nombre = UnityEngine.Random.Range(3, 6);
				defi1_recompense_type = 2;
				defi1_recompense = 9;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi1_random], "ttc_task_t10"))
			{
				defi1_type = 6;
				defi1_recompense_type = 2;
				defi1_recompense = 10;
			}
			else
			{
				// Reached by plusgag25, plusjelly, ttc_expth, ttc_expsq, tpttc and plusdefi2. They
				// get type 6 and reward type 3, and defi1_recompense keeps its previous value.
				defi1_type = 6;
				defi1_recompense_type = 3;
			}
			// Slot 2 runs the same key mapping against its own index.
			if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi2_random], "ttc_task_plus1_1") || RuntimeServices.EqualityOperator(defis_arrays[gener_defi2_random], "ttc_task_plus1_2"))
			{
				defi2_type = UnityEngine.Random.Range(1, 6);
				defi2_nombre = UnityEngine.Random.Range(3, 6);
				defi2_recompense_type = 1;
				defi2_recompense = 1;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi2_random], "ttc_task_plus1pnj_1") || RuntimeServices.EqualityOperator(defis_arrays[gener_defi2_random], "ttc_task_plus1pnj_2"))
			{
				defi2_type = 6;
				defi2_recompense_type = 1;
				defi2_recompense = 1;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi2_random], "ttc_task_plus2"))
			{
				defi2_type = UnityEngine.Random.Range(1, 6);
				// Same 4 to 6 range as slot 1's +2 key.
				defi2_nombre = UnityEngine.Random.Range(4, 7);
				defi2_recompense_type = 1;
				defi2_recompense = 2;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi2_random], "ttc_task_plus2pnj"))
			{
				defi2_type = 6;
				defi2_recompense_type = 1;
				defi2_recompense = 2;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi2_random], "ttc_task_plus3"))
			{
				defi2_type = UnityEngine.Random.Range(1, 6);
				defi2_nombre = UnityEngine.Random.Range(5, 8);
				defi2_recompense_type = 1;
				defi2_recompense = 3;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi2_random], "ttc_task_plus3pnj"))
			{
				defi2_type = 6;
				defi2_recompense_type = 1;
				defi2_recompense = 3;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi2_random], "ttc_task_plus4"))
			{
				defi2_type = 6;
				defi2_recompense_type = 1;
				defi2_recompense = 4;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi2_random], "ttc_task_t1"))
			{
				defi2_type = 6;
				defi2_recompense_type = 2;
				defi2_recompense = 1;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi2_random], "ttc_task_t2"))
			{
				defi2_type = UnityEngine.Random.Range(1, 6);
				defi2_nombre = UnityEngine.Random.Range(3, 6);
				defi2_recompense_type = 2;
				defi2_recompense = 2;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi2_random], "ttc_task_t3"))
			{
				defi2_type = UnityEngine.Random.Range(1, 6);
				defi2_nombre = UnityEngine.Random.Range(3, 6);
				defi2_recompense_type = 2;
				defi2_recompense = 3;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi2_random], "ttc_task_t4"))
			{
				defi2_type = UnityEngine.Random.Range(1, 6);
				defi2_nombre = UnityEngine.Random.Range(3, 6);
				defi2_recompense_type = 2;
				defi2_recompense = 4;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi2_random], "ttc_task_t5"))
			{
				defi2_type = UnityEngine.Random.Range(1, 6);
				defi2_nombre = UnityEngine.Random.Range(3, 6);
				defi2_recompense_type = 2;
				defi2_recompense = 5;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi2_random], "ttc_task_t6"))
			{
				defi2_type = 6;
				defi2_recompense_type = 2;
				defi2_recompense = 6;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi2_random], "ttc_task_t7"))
			{
				defi2_type = UnityEngine.Random.Range(1, 6);
				defi2_nombre = UnityEngine.Random.Range(3, 6);
				defi2_recompense_type = 2;
				defi2_recompense = 7;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi2_random], "ttc_task_t8"))
			{
				defi2_type = UnityEngine.Random.Range(1, 6);
				defi2_nombre = UnityEngine.Random.Range(3, 6);
				defi2_recompense_type = 2;
				defi2_recompense = 8;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi2_random], "ttc_task_t9"))
			{
				defi2_type = UnityEngine.Random.Range(1, 6);
				defi2_nombre = UnityEngine.Random.Range(3, 6);
				defi2_recompense_type = 2;
				defi2_recompense = 9;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi2_random], "ttc_task_t10"))
			{
				defi2_type = 6;
				defi2_recompense_type = 2;
				defi2_recompense = 10;
			}
			else
			{
				// Same fallback as slot 1: type 6, reward type 3, defi2_recompense not assigned.
				defi2_type = 6;
				defi2_recompense_type = 3;
			}
			// Slot 3 runs the same key mapping against its own index.
			if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi3_random], "ttc_task_plus1_1") || RuntimeServices.EqualityOperator(defis_arrays[gener_defi3_random], "ttc_task_plus1_2"))
			{
				defi3_type = UnityEngine.Random.Range(1, 6);
				defi3_nombre = UnityEngine.Random.Range(3, 6);
				defi3_recompense_type = 1;
				defi3_recompense = 1;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi3_random], "ttc_task_plus1pnj_1") || RuntimeServices.EqualityOperator(defis_arrays[gener_defi3_random], "ttc_task_plus1pnj_2"))
			{
				defi3_type = 6;
				defi3_recompense_type = 1;
				defi3_recompense = 1;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi3_random], "ttc_task_plus2"))
			{
				defi3_type = UnityEngine.Random.Range(1, 6);
				defi3_nombre = UnityEngine.Random.Range(4, 7);
				defi3_recompense_type = 1;
				defi3_recompense = 2;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi3_random], "ttc_task_plus2pnj"))
			{
				defi3_type = 6;
				defi3_recompense_type = 1;
				defi3_recompense = 2;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi3_random], "ttc_task_plus3"))
			{
				defi3_type = UnityEngine.Random.Range(1, 6);
				defi3_nombre = UnityEngine.Random.Range(5, 8);
				defi3_recompense_type = 1;
				defi3_recompense = 3;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi3_random], "ttc_task_plus3pnj"))
			{
				defi3_type = 6;
				defi3_recompense_type = 1;
				defi3_recompense = 3;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi3_random], "ttc_task_plus4"))
			{
				defi3_type = 6;
				defi3_recompense_type = 1;
				defi3_recompense = 4;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi3_random], "ttc_task_t1"))
			{
				defi3_type = 6;
				defi3_recompense_type = 2;
				defi3_recompense = 1;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi3_random], "ttc_task_t2"))
			{
				defi3_type = UnityEngine.Random.Range(1, 6);
				defi3_nombre = UnityEngine.Random.Range(3, 6);
				defi3_recompense_type = 2;
				defi3_recompense = 2;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi3_random], "ttc_task_t3"))
			{
				defi3_type = UnityEngine.Random.Range(1, 6);
				defi3_nombre = UnityEngine.Random.Range(3, 6);
				defi3_recompense_type = 2;
				defi3_recompense = 3;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi3_random], "ttc_task_t4"))
			{
				defi3_type = UnityEngine.Random.Range(1, 6);
				defi3_nombre = UnityEngine.Random.Range(3, 6);
				defi3_recompense_type = 2;
				defi3_recompense = 4;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi3_random], "ttc_task_t5"))
			{
				defi3_type = UnityEngine.Random.Range(1, 6);
				defi3_nombre = UnityEngine.Random.Range(3, 6);
				defi3_recompense_type = 2;
				defi3_recompense = 5;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi3_random], "ttc_task_t6"))
			{
				defi3_type = 6;
				defi3_recompense_type = 2;
				defi3_recompense = 6;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi3_random], "ttc_task_t7"))
			{
				defi3_type = UnityEngine.Random.Range(1, 6);
				defi3_nombre = UnityEngine.Random.Range(3, 6);
				defi3_recompense_type = 2;
				defi3_recompense = 7;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi3_random], "ttc_task_t8"))
			{
				defi3_type = UnityEngine.Random.Range(1, 6);
				defi3_nombre = UnityEngine.Random.Range(3, 6);
				defi3_recompense_type = 2;
				defi3_recompense = 8;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi3_random], "ttc_task_t9"))
			{
				defi3_type = UnityEngine.Random.Range(1, 6);
				defi3_nombre = UnityEngine.Random.Range(3, 6);
				defi3_recompense_type = 2;
				defi3_recompense = 9;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi3_random], "ttc_task_t10"))
			{
				defi3_type = 6;
				defi3_recompense_type = 2;
				defi3_recompense = 10;
			}
			else
			{
				// Fallback for slot 3, with the same effect as in slot 1.
				defi3_type = 6;
				defi3_recompense_type = 3;
			}
			// Slot 4 runs the same key mapping against its own index.
			if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi4_random], "ttc_task_plus1_1") || RuntimeServices.EqualityOperator(defis_arrays[gener_defi4_random], "ttc_task_plus1_2"))
			{
				defi4_type = UnityEngine.Random.Range(1, 6);
				defi4_nombre = UnityEngine.Random.Range(3, 6);
				defi4_recompense_type = 1;
				defi4_recompense = 1;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi4_random], "ttc_task_plus1pnj_1") || RuntimeServices.EqualityOperator(defis_arrays[gener_defi4_random], "ttc_task_plus1pnj_2"))
			{
				defi4_type = 6;
				defi4_recompense_type = 1;
				defi4_recompense = 1;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi4_random], "ttc_task_plus2"))
			{
				defi4_type = UnityEngine.Random.Range(1, 6);
				defi4_nombre = UnityEngine.Random.Range(4, 7);
				defi4_recompense_type = 1;
				defi4_recompense = 2;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi4_random], "ttc_task_plus2pnj"))
			{
				defi4_type = 6;
				defi4_recompense_type = 1;
				defi4_recompense = 2;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi4_random], "ttc_task_plus3"))
			{
				defi4_type = UnityEngine.Random.Range(1, 6);
				defi4_nombre = UnityEngine.Random.Range(5, 8);
				defi4_recompense_type = 1;
				defi4_recompense = 3;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi4_random], "ttc_task_plus3pnj"))
			{
				defi4_type = 6;
				defi4_recompense_type = 1;
				defi4_recompense = 3;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi4_random], "ttc_task_plus4"))
			{
				defi4_type = 6;
				defi4_recompense_type = 1;
				defi4_recompense = 4;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi4_random], "ttc_task_t1"))
			{
				defi4_type = 6;
				defi4_recompense_type = 2;
				defi4_recompense = 1;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi4_random], "ttc_task_t2"))
			{
				defi4_type = UnityEngine.Random.Range(1, 6);
				defi4_nombre = UnityEngine.Random.Range(3, 6);
				defi4_recompense_type = 2;
				defi4_recompense = 2;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi4_random], "ttc_task_t3"))
			{
				defi4_type = UnityEngine.Random.Range(1, 6);
				defi4_nombre = UnityEngine.Random.Range(3, 6);
				defi4_recompense_type = 2;
				defi4_recompense = 3;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi4_random], "ttc_task_t4"))
			{
				defi4_type = UnityEngine.Random.Range(1, 6);
				defi4_nombre = UnityEngine.Random.Range(3, 6);
				defi4_recompense_type = 2;
				defi4_recompense = 4;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi4_random], "ttc_task_t5"))
			{
				defi4_type = UnityEngine.Random.Range(1, 6);
				defi4_nombre = UnityEngine.Random.Range(3, 6);
				defi4_recompense_type = 2;
				defi4_recompense = 5;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi4_random], "ttc_task_t6"))
			{
				defi4_type = 6;
				defi4_recompense_type = 2;
				defi4_recompense = 6;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi4_random], "ttc_task_t7"))
			{
				defi4_type = UnityEngine.Random.Range(1, 6);
				defi4_nombre = UnityEngine.Random.Range(3, 6);
				defi4_recompense_type = 2;
				defi4_recompense = 7;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi4_random], "ttc_task_t8"))
			{
				defi4_type = UnityEngine.Random.Range(1, 6);
				defi4_nombre = UnityEngine.Random.Range(3, 6);
				defi4_recompense_type = 2;
				defi4_recompense = 8;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi4_random], "ttc_task_t9"))
			{
				defi4_type = UnityEngine.Random.Range(1, 6);
				defi4_nombre = UnityEngine.Random.Range(3, 6);
				defi4_recompense_type = 2;
				defi4_recompense = 9;
			}
			else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi4_random], "ttc_task_t10"))
			{
				defi4_type = 6;
				defi4_recompense_type = 2;
				defi4_recompense = 10;
			}
			else
			{
				// Fallback for slot 4, with the same effect as in slot 1.
				defi4_type = 6;
				defi4_recompense_type = 3;
			}
			// Second pass, from kind to cog details. Type 6 matches no case and leaves every cog
			// field of the slot as it was.
			switch (defi1_type)
			{
			// Any cog counts, so there is no department and no level; the "Null" string is never
			// shown.
			case 1:
				cog_type2_defi1 = 0;
				cog_type_str_defi1 = "Null";
				break;
			// One of four departments; the text later adds an s to make it plural.
			case 2:
				cog_type2_defi1 = 0;
				// Range(1, 5) gives 1 to 4; a 4 falls through to the last branch.
				cog_type_defi1 = UnityEngine.Random.Range(1, 5);
				if (cog_type_defi1 == 1)
				{
					cog_type_str_defi1 = "Bossbot";
				}
				else if (cog_type_defi1 == 2)
				{
					cog_type_str_defi1 = "Lawbot";
				}
				else if (cog_type_defi1 == 3)
				{
					cog_type_str_defi1 = "Cashbot";
				}
				else
				{
					cog_type_str_defi1 = "Sellbot";
				}
				break;
			// One named cog out of twelve.
			case 3:
				cog_type2_defi1 = 0;
				// Range(1, 13) gives 1 to 12; a 12 falls through to the last branch.
				cog_type_defi1 = UnityEngine.Random.Range(1, 13);
				if (cog_type_defi1 == 1)
				{
					cog_type_str_defi1 = "Flunky";
				}
				else if (cog_type_defi1 == 2)
				{
					cog_type_str_defi1 = "Bottom Feeder";
				}
				else if (cog_type_defi1 == 3)
				{
					cog_type_str_defi1 = "Short Change";
				}
				else if (cog_type_defi1 == 4)
				{
					cog_type_str_defi1 = "Cold Caller";
				}
				else if (cog_type_defi1 == 5)
				{
					cog_type_str_defi1 = "Pencil Pusher";
				}
				else if (cog_type_defi1 == 6)
				{
					cog_type_str_defi1 = "Bloodsucker";
				}
				else if (cog_type_defi1 == 7)
				{
					cog_type_str_defi1 = "Penny Pincher";
				}
				else if (cog_type_defi1 == 8)
				{
					cog_type_str_defi1 = "Telemarketer";
				}
				else if (cog_type_defi1 == 9)
				{
					cog_type_str_defi1 = "Yesman";
				}
				else if (cog_type_defi1 == 10)
				{
					cog_type_str_defi1 = "Double Talker";
				}
				else if (cog_type_defi1 == 11)
				{
					cog_type_str_defi1 = "Tightwad";
				}
				else
				{
					cog_type_str_defi1 = "Name Dropper";
				}
				// A named cog asks for one fewer, so a count of 3 to 7 becomes 2 to 6. For
				// example, ttc_task_t2 drawn with 4 ends at 3.
				defi1_nombre--;
				break;
			// Any cog at a minimum level; Range(2, 4) gives 2 or 3.
			case 4:
				cog_type2_defi1 = UnityEngine.Random.Range(2, 4);
				cog_type_str_defi1 = "Null";
				break;
			// A department together with a minimum level, drawn from the same ranges as types 2
			// and 4.
			case 5:
				cog_type2_defi1 = UnityEngine.Random.Range(2, 4);
				cog_type_defi1 = UnityEngine.Random.Range(1, 5);
				if (cog_type_defi1 == 1)
				{
					cog_type_str_defi1 = "Bossbot";
				}
				else if (cog_type_defi1 == 2)
				{
					cog_type_str_defi1 = "Lawbot";
				}
				else if (cog_type_defi1 == 3)
				{
					cog_type_str_defi1 = "Cashbot";
				}
				else
				{
					cog_type_str_defi1 = "Sellbot";
				}
				break;
			}
			// Slot 2 uses the same cases. Case 4 assigns its two fields in the other order, with
			// the same result.
			switch (defi2_type)
			{
			case 1:
				cog_type2_defi2 = 0;
				cog_type_str_defi2 = "Null";
				break;
			case 2:
				cog_type2_defi2 = 0;
				cog_type_defi2 = UnityEngine.Random.Range(1, 5);
				if (cog_type_defi2 == 1)
				{
					cog_type_str_defi2 = "Bossbot";
				}
				else if (cog_type_defi2 == 2)
				{
					cog_type_str_defi2 = "Lawbot";
				}
				else if (cog_type_defi2 == 3)
				{
					cog_type_str_defi2 = "Cashbot";
				}
				else
				{
					cog_type_str_defi2 = "Sellbot";
				}
				break;
			case 3:
				cog_type2_defi2 = 0;
				cog_type_defi2 = UnityEngine.Random.Range(1, 13);
				if (cog_type_defi2 == 1)
				{
					cog_type_str_defi2 = "Flunky";
				}
				else if (cog_type_defi2 == 2)
				{
					cog_type_str_defi2 = "Bottom Feeder";
				}
				else if (cog_type_defi2 == 3)
				{
					cog_type_str_defi2 = "Short Change";
				}
				else if (cog_type_defi2 == 4)
				{
					cog_type_str_defi2 = "Cold Caller";
				}
				else if (cog_type_defi2 == 5)
				{
					cog_type_str_defi2 = "Pencil Pusher";
				}
				else if (cog_type_defi2 == 6)
				{
					cog_type_str_defi2 = "Bloodsucker";
				}
				else if (cog_type_defi2 == 7)
				{
					cog_type_str_defi2 = "Penny Pincher";
				}
				else if (cog_type_defi2 == 8)
				{
					cog_type_str_defi2 = "Telemarketer";
				}
				else if (cog_type_defi2 == 9)
				{
					cog_type_str_defi2 = "Yesman";
				}
				else if (cog_type_defi2 == 10)
				{
					cog_type_str_defi2 = "Double Talker";
				}
				else if (cog_type_defi2 == 11)
				{
					cog_type_str_defi2 = "Tightwad";
				}
				else
				{
					cog_type_str_defi2 = "Name Dropper";
				}
				// Same one-fewer rule for a named cog in slot 2.
				defi2_nombre--;
				break;
			case 4:
				cog_type_str_defi2 = "Null";
				cog_type2_defi2 = UnityEngine.Random.Range(2, 4);
				break;
			case 5:
				cog_type2_defi2 = UnityEngine.Random.Range(2, 4);
				cog_type_defi2 = UnityEngine.Random.Range(1, 5);
				if (cog_type_defi2 == 1)
				{
					cog_type_str_defi2 = "Bossbot";
				}
				else if (cog_type_defi2 == 2)
				{
					cog_type_str_defi2 = "Lawbot";
				}
				else if (cog_type_defi2 == 3)
				{
					cog_type_str_defi2 = "Cashbot";
				}
				else
				{
					cog_type_str_defi2 = "Sellbot";
				}
				break;
			}
			// Slot 3 uses the same cases and ranges.
			switch (defi3_type)
			{
			case 1:
				cog_type2_defi3 = 0;
				cog_type_str_defi3 = "Null";
				break;
			case 2:
				cog_type2_defi3 = 0;
				cog_type_defi3 = UnityEngine.Random.Range(1, 5);
				if (cog_type_defi3 == 1)
				{
					cog_type_str_defi3 = "Bossbot";
				}
				else if (cog_type_defi3 == 2)
				{
					cog_type_str_defi3 = "Lawbot";
				}
				else if (cog_type_defi3 == 3)
				{
					cog_type_str_defi3 = "Cashbot";
				}
				else
				{
					cog_type_str_defi3 = "Sellbot";
				}
				break;
			case 3:
				cog_type2_defi3 = 0;
				cog_type_defi3 = UnityEngine.Random.Range(1, 13);
				if (cog_type_defi3 == 1)
				{
					cog_type_str_defi3 = "Flunky";
				}
				else if (cog_type_defi3 == 2)
				{
					cog_type_str_defi3 = "Bottom Feeder";
				}
				else if (cog_type_defi3 == 3)
				{
					cog_type_str_defi3 = "Short Change";
				}
				else if (cog_type_defi3 == 4)
				{
					cog_type_str_defi3 = "Cold Caller";
				}
				else if (cog_type_defi3 == 5)
				{
					cog_type_str_defi3 = "Pencil Pusher";
				}
				else if (cog_type_defi3 == 6)
				{
					cog_type_str_defi3 = "Bloodsucker";
				}
				else if (cog_type_defi3 == 7)
				{
					cog_type_str_defi3 = "Penny Pincher";
				}
				else if (cog_type_defi3 == 8)
				{
					cog_type_str_defi3 = "Telemarketer";
				}
				else if (cog_type_defi3 == 9)
				{
					cog_type_str_defi3 = "Yesman";
				}
				else if (cog_type_defi3 == 10)
				{
					cog_type_str_defi3 = "Double Talker";
				}
				else if (cog_type_defi3 == 11)
				{
					cog_type_str_defi3 = "Tightwad";
				}
				else
				{
					cog_type_str_defi3 = "Name Dropper";
				}
				// Same one-fewer rule for a named cog in slot 3.
				defi3_nombre--;
				break;
			case 4:
				cog_type_str_defi3 = "Null";
				cog_type2_defi3 = UnityEngine.Random.Range(2, 4);
				break;
			case 5:
				cog_type2_defi3 = UnityEngine.Random.Range(2, 4);
				cog_type_defi3 = UnityEngine.Random.Range(1, 5);
				if (cog_type_defi3 == 1)
				{
					cog_type_str_defi3 = "Bossbot";
				}
				else if (cog_type_defi3 == 2)
				{
					cog_type_str_defi3 = "Lawbot";
				}
				else if (cog_type_defi3 == 3)
				{
					cog_type_str_defi3 = "Cashbot";
				}
				else
				{
					cog_type_str_defi3 = "Sellbot";
				}
				break;
			}
			// Slot 4 uses the same cases and ranges.
			switch (defi4_type)
			{
			case 1:
				cog_type2_defi4 = 0;
				cog_type_str_defi4 = "Null";
				break;
			case 2:
				cog_type2_defi4 = 0;
				cog_type_defi4 = UnityEngine.Random.Range(1, 5);
				if (cog_type_defi4 == 1)
				{
					cog_type_str_defi4 = "Bossbot";
				}
				else if (cog_type_defi4 == 2)
				{
					cog_type_str_defi4 = "Lawbot";
				}
				else if (cog_type_defi4 == 3)
				{
					cog_type_str_defi4 = "Cashbot";
				}
				else
				{
					cog_type_str_defi4 = "Sellbot";
				}
				break;
			case 3:
				cog_type2_defi4 = 0;
				cog_type_defi4 = UnityEngine.Random.Range(1, 13);
				if (cog_type_defi4 == 1)
				{
					cog_type_str_defi4 = "Flunky";
				}
				else if (cog_type_defi4 == 2)
				{
					cog_type_str_defi4 = "Bottom Feeder";
				}
				else if (cog_type_defi4 == 3)
				{
					cog_type_str_defi4 = "Short Change";
				}
				else if (cog_type_defi4 == 4)
				{
					cog_type_str_defi4 = "Cold Caller";
				}
				else if (cog_type_defi4 == 5)
				{
					cog_type_str_defi4 = "Pencil Pusher";
				}
				else if (cog_type_defi4 == 6)
				{
					cog_type_str_defi4 = "Bloodsucker";
				}
				else if (cog_type_defi4 == 7)
				{
					cog_type_str_defi4 = "Penny Pincher";
				}
				else if (cog_type_defi4 == 8)
				{
					cog_type_str_defi4 = "Telemarketer";
				}
				else if (cog_type_defi4 == 9)
				{
					cog_type_str_defi4 = "Yesman";
				}
				else if (cog_type_defi4 == 10)
				{
					cog_type_str_defi4 = "Double Talker";
				}
				else if (cog_type_defi4 == 11)
				{
					cog_type_str_defi4 = "Tightwad";
				}
				else
				{
					cog_type_str_defi4 = "Name Dropper";
				}
				// Same one-fewer rule for a named cog in slot 4.
				defi4_nombre--;
				break;
			case 4:
				cog_type_str_defi4 = "Null";
				cog_type2_defi4 = UnityEngine.Random.Range(2, 4);
				break;
			case 5:
				cog_type2_defi4 = UnityEngine.Random.Range(2, 4);
				cog_type_defi4 = UnityEngine.Random.Range(1, 5);
				if (cog_type_defi4 == 1)
				{
					cog_type_str_defi4 = "Bossbot";
				}
				else if (cog_type_defi4 == 2)
				{
					cog_type_str_defi4 = "Lawbot";
				}
				else if (cog_type_defi4 == 3)
				{
					cog_type_str_defi4 = "Cashbot";
				}
				else
				{
					cog_type_str_defi4 = "Sellbot";
				}
				break;
			}
		}

		/// <summary>
		/// Writes each slot's challenge and reward text into scene GUIText objects found by name.
		/// It only reads fields, so it needs Start to have run first. Each named object must exist
		/// and carry a GUIText, because the lookup result is cast and used directly.
		/// </summary>
		public void defi_instantiation()
		{
			// A slot type outside 1 to 6, such as 0 before Start, matches no case, and Intitulé1
			// keeps its current text.
			switch (defi1_type)
			{
			// op_Addition joins strings and ints at run time; a count of 4 gives "Defeat 4 Cogs"
			// over "In Toontown Central".
			case 1:
				((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé1").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", defi1_nombre), " Cogs\nIn Toontown Central");
				break;
			// The department gets a plural s, as in "Defeat 5 Cashbots".
			case 2:
				((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé1").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", defi1_nombre), " "), cog_type_str_defi1), "s\nIn Toontown Central");
				break;
			// The cog name gets no plural s, as in "Defeat 2 Flunky"; the count already includes
			// the decrement from Start.
			case 3:
				((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé1").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", defi1_nombre), " "), cog_type_str_defi1), "\nIn Toontown Central");
				break;
			// Adds a level line, as in "level 3 or more", between the count and the place.
			case 4:
				((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé1").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", defi1_nombre), " Cogs\nlevel "), cog_type2_defi1), " or more\nIn Toontown Central");
				break;
			// Department and level together, as in "Defeat 4 Sellbots" then "level 2 or more".
			case 5:
				((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé1").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", defi1_nombre), " "), cog_type_str_defi1), "s\nlevel "), cog_type2_defi1), " or more\nIn Toontown Central");
				break;
			// Picks a fixed text by comparing the slot's key again, so the array and index must be
			// unchanged since Start. Keys without their own branch, including the six keys with
			// reward type 3, get the last text.
			case 6:
				if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi1_random], "ttc_task_plus1pnj_1"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé1").GetComponent(typeof(UnityEngine.GUIText))).text = "Go help Terry Tory\nCustom-made Cupcakes\nGamma Street";
				}
				else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi1_random], "ttc_task_plus1pnj_2"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé1").GetComponent(typeof(UnityEngine.GUIText))).text = "****UNAVAILABLE****\nGo help Basile Toune\n*insert bldg name*\nGamma Street";
				}
				else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi1_random], "ttc_task_plus2pnj"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé1").GetComponent(typeof(UnityEngine.GUIText))).text = "****UNAVAILABLE****\nGo help Pie Rate\nPie-House\nGamma Street";
				}
				else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi1_random], "ttc_task_plus3pnj"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé1").GetComponent(typeof(UnityEngine.GUIText))).text = "****UNAVAILABLE****\nGo help Tatmma\nCustom-made Cupcakes\nGamma Street";
				}
				else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi1_random], "ttc_task_plus4"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé1").GetComponent(typeof(UnityEngine.GUIText))).text = "****UNAVAILABLE****\nGo help Tataddfa\nCustom-made Cupcakes\nGamma Street";
				}
				else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi1_random], "ttc_task_t1"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé1").GetComponent(typeof(UnityEngine.GUIText))).text = "****UNAVAILABLE****\nIntroduction to tokens :\nCoach Zucchini\nMaster Gag Building\nGamma Street";
				}
				else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi1_random], "ttc_task_t6"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé1").GetComponent(typeof(UnityEngine.GUIText))).text = "****UNAVAILABLE****\nGo help Tataddfa\nCustom-made Cupcakes\nGamma Street";
				}
				else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi1_random], "ttc_task_t10"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé1").GetComponent(typeof(UnityEngine.GUIText))).text = "****UNAVAILABLE****\nGo help Tataddfa\nCustom-made Cupcakes\nGamma Street";
				}
				else
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé1").GetComponent(typeof(UnityEngine.GUIText))).text = "Go help Terry Tory\nCustom-made Cupcakes\nGamma Street";
				}
				break;
			}
			// Slot 2 gets the same texts, written to Intitulé2.
			switch (defi2_type)
			{
			case 1:
				((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé2").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", defi2_nombre), " Cogs\nIn Toontown Central");
				break;
			case 2:
				((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé2").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", defi2_nombre), " "), cog_type_str_defi2), "s\nIn Toontown Central");
				break;
			case 3:
				((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé2").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", defi2_nombre), " "), cog_type_str_defi2), "\nIn Toontown Central");
				break;
			case 4:
				((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé2").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", defi2_nombre), " Cogs\nlevel "), cog_type2_defi2), " or more\nIn Toontown Central");
				break;
			case 5:
				((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé2").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", defi2_nombre), " "), cog_type_str_defi2), "s\nlevel "), cog_type2_defi2), " or more\nIn Toontown Central");
				break;
			// Fixed texts for slot 2, chosen by comparing its key again.
			case 6:
				if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi2_random], "ttc_task_plus1pnj_1"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé2").GetComponent(typeof(UnityEngine.GUIText))).text = "Go help Terry Tory\nCustom-made Cupcakes\nGamma Street";
				}
				else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi2_random], "ttc_task_plus1pnj_2"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé2").GetComponent(typeof(UnityEngine.GUIText))).text = "****UNAVAILABLE****\nGo help Basile Toune\n*insert bldg name*\nGamma Street";
				}
				else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi2_random], "ttc_task_plus2pnj"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé2").GetComponent(typeof(UnityEngine.GUIText))).text = "****UNAVAILABLE****\nGo help Pie Rate\nPie-House\nGamma Street";
				}
				else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi2_random], "ttc_task_plus3pnj"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé2").GetComponent(typeof(UnityEngine.GUIText))).text = "****UNAVAILABLE****\nGo help Tatmma\nCustom-made Cupcakes\nGamma Street";
				}
				else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi2_random], "ttc_task_plus4"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé2").GetComponent(typeof(UnityEngine.GUIText))).text = "****UNAVAILABLE****\nGo help Tataddfa\nCustom-made Cupcakes\nGamma Street";
				}
				else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi2_random], "ttc_task_t1"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé2").GetComponent(typeof(UnityEngine.GUIText))).text = "****UNAVAILABLE****\nIntroduction to tokens :\nCoach Zucchini\nMaster Gag Building\nGamma Street";
				}
				else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi2_random], "ttc_task_t6"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé2").GetComponent(typeof(UnityEngine.GUIText))).text = "****UNAVAILABLE****\nGo help Tataddfa\nCustom-made Cupcakes\nGamma Street";
				}
				else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi2_random], "ttc_task_t10"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé2").GetComponent(typeof(UnityEngine.GUIText))).text = "****UNAVAILABLE****\nGo help Tataddfa\nCustom-made Cupcakes\nGamma Street";
				}
				else
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé2").GetComponent(typeof(UnityEngine.GUIText))).text = "Go help Terry Tory\nCustom-made Cupcakes\nGamma Street";
				}
				break;
			}
			// Slot 3 gets the same texts, written to Intitulé3.
			switch (defi3_type)
			{
			case 1:
				((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé3").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", defi3_nombre), " Cogs\nIn Toontown Central");
				break;
			case 2:
				((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé3").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", defi3_nombre), " "), cog_type_str_defi3), "s\nIn Toontown Central");
				break;
			case 3:
				((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé3").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", defi3_nombre), " "), cog_type_str_defi3), "\nIn Toontown Central");
				break;
			case 4:
				((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé3").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", defi3_nombre), " Cogs\nlevel "), cog_type2_defi3), " or more\nIn Toontown Central");
				break;
			case 5:
				((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé3").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", defi3_nombre), " "), cog_type_str_defi3), "s\nlevel "), cog_type2_defi3), " or more\nIn Toontown Central");
				break;
			// Fixed texts for slot 3, chosen by comparing its key again.
			case 6:
				if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi3_random], "ttc_task_plus1pnj_1"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé3").GetComponent(typeof(UnityEngine.GUIText))).text = "Go help Terry Tory\nCustom-made Cupcakes\nGamma Street";
				}
				else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi3_random], "ttc_task_plus1pnj_2"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé3").GetComponent(typeof(UnityEngine.GUIText))).text = "****UNAVAILABLE****\nGo help Basile Toune\n*insert bldg name*\nGamma Street";
				}
				else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi3_random], "ttc_task_plus2pnj"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé3").GetComponent(typeof(UnityEngine.GUIText))).text = "****UNAVAILABLE****\nGo help Pie Rate\nPie-House\nGamma Street";
				}
				else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi3_random], "ttc_task_plus3pnj"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé3").GetComponent(typeof(UnityEngine.GUIText))).text = "****UNAVAILABLE****\nGo help Tatmma\nCustom-made Cupcakes\nGamma Street";
				}
				else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi3_random], "ttc_task_plus4"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé3").GetComponent(typeof(UnityEngine.GUIText))).text = "****UNAVAILABLE****\nGo help Tataddfa\nCustom-made Cupcakes\nGamma Street";
				}
				else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi3_random], "ttc_task_t1"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé3").GetComponent(typeof(UnityEngine.GUIText))).text = "****UNAVAILABLE****\nIntroduction to tokens :\nCoach Zucchini\nMaster Gag Building\nGamma Street";
				}
				else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi3_random], "ttc_task_t6"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé3").GetComponent(typeof(UnityEngine.GUIText))).text = "****UNAVAILABLE****\nGo help Tataddfa\nCustom-made Cupcakes\nGamma Street";
				}
				else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi3_random], "ttc_task_t10"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé3").GetComponent(typeof(UnityEngine.GUIText))).text = "****UNAVAILABLE****\nGo help Tataddfa\nCustom-made Cupcakes\nGamma Street";
				}
				else
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé3").GetComponent(typeof(UnityEngine.GUIText))).text = "Go help Terry Tory\nCustom-made Cupcakes\nGamma Street";
				}
				break;
			}
			// Slot 4 gets the same texts, written to Intitulé4.
			switch (defi4_type)
			{
			case 1:
				((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé4").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", defi4_nombre), " Cogs\nIn Toontown Central");
				break;
			case 2:
				((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé4").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", defi4_nombre), " "), cog_type_str_defi4), "s\nIn Toontown Central");
				break;
			case 3:
				((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé4").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", defi4_nombre), " "), cog_type_str_defi4), "\nIn Toontown Central");
				break;
			case 4:
				((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé4").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", defi4_nombre), " Cogs\nlevel "), cog_type2_defi4), " or more\nIn Toontown Central");
				break;
			case 5:
				((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé4").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", defi4_nombre), " "), cog_type_str_defi4), "s\nlevel "), cog_type2_defi4), " or more\nIn Toontown Central");
				break;
			// Fixed texts for slot 4, chosen by comparing its key again.
			case 6:
				if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi4_random], "ttc_task_plus1pnj_1"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé4").GetComponent(typeof(UnityEngine.GUIText))).text = "Go help Terry Tory\nCustom-made Cupcakes\nGamma Street";
				}
				else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi4_random], "ttc_task_plus1pnj_2"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé4").GetComponent(typeof(UnityEngine.GUIText))).text = "****UNAVAILABLE****\nGo help Basile Toune\n*insert bldg name*\nGamma Street";
				}
				else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi4_random], "ttc_task_plus2pnj"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé4").GetComponent(typeof(UnityEngine.GUIText))).text = "****UNAVAILABLE****\nGo help Pie Rate\nPie-House\nGamma Street";
				}
				else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi4_random], "ttc_task_plus3pnj"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé4").GetComponent(typeof(UnityEngine.GUIText))).text = "****UNAVAILABLE****\nGo help Tatmma\nCustom-made Cupcakes\nGamma Street";
				}
				else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi4_random], "ttc_task_plus4"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé4").GetComponent(typeof(UnityEngine.GUIText))).text = "****UNAVAILABLE****\nGo help Tataddfa\nCustom-made Cupcakes\nGamma Street";
				}
				else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi4_random], "ttc_task_t1"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé4").GetComponent(typeof(UnityEngine.GUIText))).text = "****UNAVAILABLE****\nIntroduction to tokens :\nCoach Zucchini\nMaster Gag Building\nGamma Street";
				}
				else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi4_random], "ttc_task_t6"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé4").GetComponent(typeof(UnityEngine.GUIText))).text = "****UNAVAILABLE****\nGo help Tataddfa\nCustom-made Cupcakes\nGamma Street";
				}
				else if (RuntimeServices.EqualityOperator(defis_arrays[gener_defi4_random], "ttc_task_t10"))
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé4").GetComponent(typeof(UnityEngine.GUIText))).text = "****UNAVAILABLE****\nGo help Tataddfa\nCustom-made Cupcakes\nGamma Street";
				}
				else
				{
					((UnityEngine.GUIText)UnityEngine.GameObject.Find("Intitulé4").GetComponent(typeof(UnityEngine.GUIText))).text = "Go help Terry Tory\nCustom-made Cupcakes\nGamma Street";
				}
				break;
			}
			// Reward type 1 gives, for example, "+2 Laff point boost", and type 2 gives "Toontown
			// Central Token Number 7". Type 3 writes nothing, so Récompense1 keeps its prior text.
			if (defi1_recompense_type == 1)
			{
				((UnityEngine.GUIText)UnityEngine.GameObject.Find("Récompense1").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Reward :\n+", defi1_recompense), " Laff point boost");
			}
			else if (defi1_recompense_type == 2)
			{
				((UnityEngine.GUIText)UnityEngine.GameObject.Find("Récompense1").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition("Reward :\nToontown Central Token Number ", defi1_recompense);
			}
			// Same reward texts for slot 2, written to Récompense2.
			if (defi2_recompense_type == 1)
			{
				((UnityEngine.GUIText)UnityEngine.GameObject.Find("Récompense2").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Reward :\n+", defi2_recompense), " Laff point boost");
			}
			else if (defi2_recompense_type == 2)
			{
				((UnityEngine.GUIText)UnityEngine.GameObject.Find("Récompense2").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition("Reward :\nToontown Central Token Number ", defi2_recompense);
			}
			// Same reward texts for slot 3, written to Récompense3.
			if (defi3_recompense_type == 1)
			{
				((UnityEngine.GUIText)UnityEngine.GameObject.Find("Récompense3").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Reward :\n+", defi3_recompense), " Laff point boost");
			}
			else if (defi3_recompense_type == 2)
			{
				((UnityEngine.GUIText)UnityEngine.GameObject.Find("Récompense3").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition("Reward :\nToontown Central Token Number ", defi3_recompense);
			}
			// Same reward texts for slot 4, written to Récompense4.
			if (defi4_recompense_type == 1)
			{
				((UnityEngine.GUIText)UnityEngine.GameObject.Find("Récompense4").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Reward :\n+", defi4_recompense), " Laff point boost");
			}
			else if (defi4_recompense_type == 2)
			{
				((UnityEngine.GUIText)UnityEngine.GameObject.Find("Récompense4").GetComponent(typeof(UnityEngine.GUIText))).text = RuntimeServices.op_Addition("Reward :\nToontown Central Token Number ", defi4_recompense);
			}
		}

		/// <summary>
		/// Does nothing each frame; the challenges are fixed once in Start.
		/// </summary>
		public void Update()
		{
		}
}
