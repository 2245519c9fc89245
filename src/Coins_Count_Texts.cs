/*
 * Reads saved progress from PlayerPrefs and shows it in the scene. Task counts and distances for
 * levels 1 to 4 and 8 go into TextMesh labels. The coin total and the summed task total are drawn
 * as fixed-width rows of digit meshes. Start fills the labels and builds Total_Levels from the
 * same task keys, then calls Calculate_Total_Coins and Calculate_Total_Tasks. Those two split each
 * total into decimal digits and give each slot's MeshFilter the mesh UI_Number[digit]. UI_Number
 * must therefore hold at least ten meshes, ordered by the digit they show.
 */
using System;

[Serializable]
public class Coins_Count_Texts : UnityEngine.MonoBehaviour
{

	public UnityEngine.GameObject Text_1;

	public UnityEngine.GameObject Text_2;

	public UnityEngine.GameObject Text_3;

	public UnityEngine.GameObject Text_4;

	public UnityEngine.GameObject Text_5;

	public UnityEngine.GameObject Total_1;

	public UnityEngine.GameObject Total_2;

	public UnityEngine.GameObject Total_3;

	public UnityEngine.GameObject Total_4;

	public UnityEngine.GameObject Total_5;

	/// <summary>
	/// Digit meshes indexed by value, so entry 0 draws 0 and entry 9 draws 9; both digit rows index
	/// into this array.
	/// </summary>
	public UnityEngine.Mesh[] UI_Number;

	/// <summary>
	/// Five coin digit slots: 01 is the most significant and 05 the units.
	/// </summary>
	public UnityEngine.GameObject Total_Coins_01;

	public UnityEngine.GameObject Total_Coins_02;

	public UnityEngine.GameObject Total_Coins_03;

	public UnityEngine.GameObject Total_Coins_04;

	public UnityEngine.GameObject Total_Coins_05;

	/// <summary>
	/// Holds the last digits extracted for each coin slot. A branch writes only the digits it
	/// needs, so higher ones can keep values from an earlier call, but that branch does not read
	/// them.
	/// </summary>
	private int V_TCoins_01;

	private int V_TCoins_02;

	private int V_TCoins_03;

	private int V_TCoins_04;

	private int V_TCoins_05;

	/// <summary>
	/// Three task digit slots: 01 is hundreds and 03 is units.
	/// </summary>
	public UnityEngine.GameObject Total_Levels_01;

	public UnityEngine.GameObject Total_Levels_02;

	public UnityEngine.GameObject Total_Levels_03;

	private int V_TLevels_01;

	private int V_TLevels_02;

	private int V_TLevels_03;

	public int Total_Coins;

	public int Total_Levels;

	/// <summary>
	/// Loop counter used by Start, kept as a field.
	/// </summary>
	public int i;

	public Coins_Count_Texts()
	{
	}

	public virtual void Start()
	{
		// Sums tasks completed over levels 1 to 4, with level 8 added after the loop to match the
		// fifth label. Missing keys count as 0. The sum is added onto the current value of
		// Total_Levels, so any non-zero value already in the field is carried into the total.
		i = 1;
		while (i <= 4)
		{
			Total_Levels = Total_Levels + UnityEngine.PlayerPrefs.GetInt(i + "_Tasks_Completed", 0);
			i++;
		}
		Total_Levels = Total_Levels + UnityEngine.PlayerPrefs.GetInt("8_Tasks_Completed", 0);
		((UnityEngine.TextMesh)Text_1.GetComponent(typeof(UnityEngine.TextMesh))).text = "Level [ " + UnityEngine.PlayerPrefs.GetInt("1_Tasks_Completed", 0).ToString() + " ]";
		((UnityEngine.TextMesh)Text_2.GetComponent(typeof(UnityEngine.TextMesh))).text = "Level [ " + UnityEngine.PlayerPrefs.GetInt("2_Tasks_Completed", 0).ToString() + " ]";
		((UnityEngine.TextMesh)Text_3.GetComponent(typeof(UnityEngine.TextMesh))).text = "Level [ " + UnityEngine.PlayerPrefs.GetInt("3_Tasks_Completed", 0).ToString() + " ]";
		((UnityEngine.TextMesh)Text_4.GetComponent(typeof(UnityEngine.TextMesh))).text = "Level [ " + UnityEngine.PlayerPrefs.GetInt("4_Tasks_Completed", 0).ToString() + " ]";
		((UnityEngine.TextMesh)Text_5.GetComponent(typeof(UnityEngine.TextMesh))).text = "Level [ " + UnityEngine.PlayerPrefs.GetInt("8_Tasks_Completed", 0).ToString() + " ]";
		((UnityEngine.TextMesh)Total_1.GetComponent(typeof(UnityEngine.TextMesh))).text = "[ " + UnityEngine.PlayerPrefs.GetInt("1_Total_Distance", 0).ToString() + " ]";
		((UnityEngine.TextMesh)Total_2.GetComponent(typeof(UnityEngine.TextMesh))).text = "[ " + UnityEngine.PlayerPrefs.GetInt("2_Total_Distance", 0).ToString() + " ]";
		((UnityEngine.TextMesh)Total_3.GetComponent(typeof(UnityEngine.TextMesh))).text = "[ " + UnityEngine.PlayerPrefs.GetInt("3_Total_Distance", 0).ToString() + " ]";
		((UnityEngine.TextMesh)Total_4.GetComponent(typeof(UnityEngine.TextMesh))).text = "[ " + UnityEngine.PlayerPrefs.GetInt("4_Total_Distance", 0).ToString() + " ]";
		((UnityEngine.TextMesh)Total_5.GetComponent(typeof(UnityEngine.TextMesh))).text = "[ " + UnityEngine.PlayerPrefs.GetInt("8_Total_Distance", 0).ToString() + " ]";
		// Calculate_Total_Coins reloads this same key before using it.
		Total_Coins = UnityEngine.PlayerPrefs.GetInt("Total_Coins");
		// Total_Levels is summed only in Start, so Calculate_Total_Tasks draws whatever value
		// Start left in it.
		Calculate_Total_Coins();
		Calculate_Total_Tasks();
	}

	/// <summary>
	/// Reloads Total_Coins and picks a branch by digit count. Each branch extracts digits with
	/// division by a power of ten followed by % 10, and fills the unused leading slots with
	/// UI_Number[0]. Example: 347 takes the 100 to 999 branch and gives 3, 4 and 7 for slots 03, 04
	/// and 05, while slots 01 and 02 show 0, so the row reads 00347. Totals above 99999 match no
	/// branch and leave the meshes as they were.
	/// </summary>
	public virtual void Calculate_Total_Coins()
	{
		Total_Coins = UnityEngine.PlayerPrefs.GetInt("Total_Coins");
		if (Total_Coins < 10)
		{
			// Single digit: all four leading slots show zero.
			V_TCoins_05 = Total_Coins % 10;
			((UnityEngine.MeshFilter)Total_Coins_01.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[0];
			((UnityEngine.MeshFilter)Total_Coins_02.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[0];
			((UnityEngine.MeshFilter)Total_Coins_03.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[0];
			((UnityEngine.MeshFilter)Total_Coins_04.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[0];
			((UnityEngine.MeshFilter)Total_Coins_05.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[V_TCoins_05];
		}
		else if (Total_Coins >= 10 && Total_Coins <= 99)
		{
			V_TCoins_05 = Total_Coins % 10;
			V_TCoins_04 = Total_Coins / 10 % 10;
			((UnityEngine.MeshFilter)Total_Coins_01.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[0];
			((UnityEngine.MeshFilter)Total_Coins_02.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[0];
			((UnityEngine.MeshFilter)Total_Coins_03.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[0];
			((UnityEngine.MeshFilter)Total_Coins_04.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[V_TCoins_04];
			((UnityEngine.MeshFilter)Total_Coins_05.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[V_TCoins_05];
		}
		else if (Total_Coins > 99 && Total_Coins <= 999)
		{
			V_TCoins_05 = Total_Coins % 10;
			V_TCoins_04 = Total_Coins / 10 % 10;
			V_TCoins_03 = Total_Coins / 100 % 10;
			((UnityEngine.MeshFilter)Total_Coins_01.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[0];
			((UnityEngine.MeshFilter)Total_Coins_02.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[0];
			((UnityEngine.MeshFilter)Total_Coins_03.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[V_TCoins_03];
			((UnityEngine.MeshFilter)Total_Coins_04.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[V_TCoins_04];
			((UnityEngine.MeshFilter)Total_Coins_05.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[V_TCoins_05];
		}
		else if (Total_Coins > 999 && Total_Coins <= 9999)
		{
			V_TCoins_05 = Total_Coins % 10;
			V_TCoins_04 = Total_Coins / 10 % 10;
			V_TCoins_03 = Total_Coins / 100 % 10;
			V_TCoins_02 = Total_Coins / 1000 % 10;
			((UnityEngine.MeshFilter)Total_Coins_01.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[0];
			((UnityEngine.MeshFilter)Total_Coins_02.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[V_TCoins_02];
			((UnityEngine.MeshFilter)Total_Coins_03.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[V_TCoins_03];
			((UnityEngine.MeshFilter)Total_Coins_04.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[V_TCoins_04];
			((UnityEngine.MeshFilter)Total_Coins_05.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[V_TCoins_05];
		}
		else if (Total_Coins > 9999 && Total_Coins <= 99999)
		{
			V_TCoins_05 = Total_Coins % 10;
			V_TCoins_04 = Total_Coins / 10 % 10;
			V_TCoins_03 = Total_Coins / 100 % 10;
			V_TCoins_02 = Total_Coins / 1000 % 10;
			// Example: 12345 / 10000 % 10 = 1, which fills the leftmost slot.
			V_TCoins_01 = Total_Coins / 10000 % 10;
			((UnityEngine.MeshFilter)Total_Coins_01.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[V_TCoins_01];
			((UnityEngine.MeshFilter)Total_Coins_02.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[V_TCoins_02];
			((UnityEngine.MeshFilter)Total_Coins_03.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[V_TCoins_03];
			((UnityEngine.MeshFilter)Total_Coins_04.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[V_TCoins_04];
			((UnityEngine.MeshFilter)Total_Coins_05.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[V_TCoins_05];
		}
	}

	/// <summary>
	/// Same scheme over three slots. Example: a Total_Levels of 42 gives 2 in slot 03, 4 in slot 02
	/// and 0 in slot 01, reading 042. Totals above 999 match no branch and leave the meshes
	/// unchanged.
	/// </summary>
	public virtual void Calculate_Total_Tasks()
	{
		if (Total_Levels < 10)
		{
			V_TLevels_03 = Total_Levels % 10;
			((UnityEngine.MeshFilter)Total_Levels_01.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[0];
			((UnityEngine.MeshFilter)Total_Levels_02.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[0];
			((UnityEngine.MeshFilter)Total_Levels_03.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[V_TLevels_03];
		}
		else if (Total_Levels >= 10 && Total_Levels <= 99)
		{
			V_TLevels_03 = Total_Levels % 10;
			V_TLevels_02 = Total_Levels / 10 % 10;
			((UnityEngine.MeshFilter)Total_Levels_01.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[0];
			((UnityEngine.MeshFilter)Total_Levels_02.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[V_TLevels_02];
			((UnityEngine.MeshFilter)Total_Levels_03.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[V_TLevels_03];
		}
		else if (Total_Levels > 99 && Total_Levels <= 999)
		{
			V_TLevels_03 = Total_Levels % 10;
			V_TLevels_02 = Total_Levels / 10 % 10;
			V_TLevels_01 = Total_Levels / 100 % 10;
			((UnityEngine.MeshFilter)Total_Levels_01.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[V_TLevels_01];
			((UnityEngine.MeshFilter)Total_Levels_02.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[V_TLevels_02];
			((UnityEngine.MeshFilter)Total_Levels_03.GetComponent(typeof(UnityEngine.MeshFilter))).mesh = UI_Number[V_TLevels_03];
		}
	}
}
