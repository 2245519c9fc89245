/*
 * Reads six saved integers from PlayerPrefs and draws each one as a row of digit meshes on a
 * results display. Start calls Calculate_Values, which loads the public value fields and then
 * calls Show_Values. Show_Values splits each value into decimal digits with division and
 * remainder, then assigns UI_Number[digit] to the MeshFilter of the GameObject for that digit
 * position. Positions to the left of a value's highest digit get UI_Number[0], so numbers appear
 * zero-padded to a fixed width per row. The private V_ fields only carry digits from the split to
 * the mesh assignment.
 */
using System;
using UnityEngine;

/// <summary>
/// Component whose inspector slots hold one GameObject per digit position, numbered left to right,
/// so in every row the _01 suffix is the most significant digit and the highest suffix is the units
/// digit.
/// </summary>
[System.Serializable]
public class Score_Management : MonoBehaviour
{
    /// <summary>
    /// Digit meshes indexed by the digit they draw. Within the ranges handled below, every lookup
    /// passes a single decimal digit, so the array needs at least ten entries in digit order.
    /// </summary>
    public Mesh[] UI_Number;
    /// <summary>
    /// Three positions for Current_Distance: hundreds, tens and units. This and every other digit
    /// object must carry a MeshFilter, because its mesh is replaced through GetComponent.
    /// </summary>
    public GameObject Score_Score_01;
    public GameObject Score_Score_02;
    public GameObject Score_Score_03;
    /// <summary>
    /// Six positions for Total_Distance, from hundred-thousands at _01 down to units at _06.
    /// </summary>
    public GameObject Score_TDistance_01;
    public GameObject Score_TDistance_02;
    public GameObject Score_TDistance_03;
    public GameObject Score_TDistance_04;
    public GameObject Score_TDistance_05;
    public GameObject Score_TDistance_06;
    /// <summary>
    /// Five positions for Total_Coins, from ten-thousands down to units.
    /// </summary>
    public GameObject Score_TCoins_01;
    public GameObject Score_TCoins_02;
    public GameObject Score_TCoins_03;
    public GameObject Score_TCoins_04;
    public GameObject Score_TCoins_05;
    /// <summary>
    /// Two positions for Near_Miss, tens and units.
    /// </summary>
    public GameObject Score_NM_01;
    public GameObject Score_NM_02;
    /// <summary>
    /// Five positions for High_Score, from ten-thousands down to units.
    /// </summary>
    public GameObject Score_HScore_01;
    public GameObject Score_HScore_02;
    public GameObject Score_HScore_03;
    public GameObject Score_HScore_04;
    public GameObject Score_HScore_05;
    /// <summary>
    /// Three positions for Coin_Script, from hundreds down to units.
    /// </summary>
    public GameObject Score_Coins_01;
    public GameObject Score_Coins_02;
    public GameObject Score_Coins_03;

    /// <summary>
    /// Digits that Show_Values computes for the display position with the same suffix. A field
    /// keeps its last value when the chosen branch does not need that position.
    /// </summary>
    private int V_Score_01;
    private int V_Score_02;
    private int V_Score_03;
    private int V_TDistance_01;
    private int V_TDistance_02;
    private int V_TDistance_03;
    private int V_TDistance_04;
    private int V_TDistance_05;
    private int V_TDistance_06;
    private int V_TCoins_01;
    private int V_TCoins_02;
    private int V_TCoins_03;
    private int V_TCoins_04;
    private int V_TCoins_05;
    private int V_NM_01;
    private int V_NM_02;
    private int V_HScore_01;
    private int V_HScore_02;
    private int V_HScore_03;
    private int V_HScore_04;
    private int V_HScore_05;
    private int V_Coins_01;
    private int V_Coins_02;
    private int V_Coins_03;

    /// <summary>
    /// Values loaded by Calculate_Values and drawn by Show_Values. They are public, so a caller can
    /// also set them and call Show_Values directly to redraw without reading PlayerPrefs.
    /// </summary>
    public int Current_Distance;
    public int Total_Coins;
    public int Near_Miss;
    public int High_Score;
    /// <summary>
    /// Holds the value stored under SS_Current_Coins and feeds the Score_Coins row, while
    /// Total_Coins feeds the separate Score_TCoins row.
    /// </summary>
    public int Coin_Script;
    public int Total_Distance;

    /// <summary>
    /// Unity calls this once when the component starts, so the display reflects PlayerPrefs at that
    /// moment. Later changes to the saved values show only after another Calculate_Values call.
    /// </summary>
    public void Start()
    {
        Calculate_Values();
    }

    /// <summary>
    /// Loads each value with a default of 0, so a missing key draws as zeros, and then redraws. The
    /// loads must come before Show_Values, because Show_Values reads only the fields. Because the
    /// method is virtual, a subclass can change where the values come from.
    /// </summary>
    public virtual void Calculate_Values()
    {
        // Current_Distance is read from the SS_Score key, not from a key named after distance.
        Current_Distance = PlayerPrefs.GetInt("SS_Score", 0);
        Total_Coins = PlayerPrefs.GetInt("Total_Coins", 0);
        Near_Miss = PlayerPrefs.GetInt("SS_Near_Miss", 0);
        High_Score = PlayerPrefs.GetInt("SS_High_Score", 0);
        Coin_Script = PlayerPrefs.GetInt("SS_Current_Coins", 0);
        Total_Distance = PlayerPrefs.GetInt("SS_Total_Distance", 0);

        Show_Values();
    }

    /// <summary>
    /// Each row follows one pattern: choose the branch for the value's digit count, compute the
    /// needed digits with (value / 10^k) % 10, and pad the remaining positions with UI_Number[0].
    /// </summary>
    public virtual void Show_Values()
    {
        // There is no range check here, so the row behaves like value modulo 1000. For example,
        // 1234 gives units 4, tens 123 % 10 = 3 and hundreds 12 % 10 = 2, and shows 234, while 57
        // shows 057.
        V_Score_03 = Current_Distance % 10;
        V_Score_02 = (Current_Distance / 10) % 10;
        V_Score_01 = (Current_Distance / 100) % 10;

        ((MeshFilter)Score_Score_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_Score_01];
        ((MeshFilter)Score_Score_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_Score_02];
        ((MeshFilter)Score_Score_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_Score_03];

        // This if stands alone rather than heading the chain below. For 0 to 99 it runs, and the
        // following chain then finds no match. Example: 42 gives units 2 and tens 4, so the row
        // reads 000042.
        if (Total_Distance <= 99)
        {
            V_TDistance_06 = Total_Distance % 10;
            V_TDistance_05 = (Total_Distance / 10) % 10;

            ((MeshFilter)Score_TDistance_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_TDistance_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_TDistance_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_TDistance_04.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_TDistance_05.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_05];
            ((MeshFilter)Score_TDistance_06.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_06];
        }

        // Together with the if above, this chain covers 0 to 999999. A larger Total_Distance
        // matches no branch, so the six meshes keep whatever they showed before.
        if (Total_Distance > 99 && Total_Distance <= 999)
        {
            V_TDistance_06 = Total_Distance % 10;
            V_TDistance_05 = (Total_Distance / 10) % 10;
            V_TDistance_04 = (Total_Distance / 100) % 10;

            ((MeshFilter)Score_TDistance_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_TDistance_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_TDistance_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_TDistance_04.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_04];
            ((MeshFilter)Score_TDistance_05.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_05];
            ((MeshFilter)Score_TDistance_06.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_06];
        }
        else if (Total_Distance > 999 && Total_Distance <= 9999)
        {
            // Example: 4721 gives digits 4, 7, 2 and 1 in positions 03 to 06, with zeros before
            // them, so the row reads 004721.
            V_TDistance_06 = Total_Distance % 10;
            V_TDistance_05 = (Total_Distance / 10) % 10;
            V_TDistance_04 = (Total_Distance / 100) % 10;
            V_TDistance_03 = (Total_Distance / 1000) % 10;

            ((MeshFilter)Score_TDistance_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_TDistance_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_TDistance_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_03];
            ((MeshFilter)Score_TDistance_04.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_04];
            ((MeshFilter)Score_TDistance_05.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_05];
            ((MeshFilter)Score_TDistance_06.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_06];
        }
        else if (Total_Distance > 9999 && Total_Distance <= 99999)
        {
            // Example: 58301 gives 5, 8, 3, 0 and 1 in positions 02 to 06, and the row reads
            // 058301.
            V_TDistance_06 = Total_Distance % 10;
            V_TDistance_05 = (Total_Distance / 10) % 10;
            V_TDistance_04 = (Total_Distance / 100) % 10;
            V_TDistance_03 = (Total_Distance / 1000) % 10;
            V_TDistance_02 = (Total_Distance / 10000) % 10;

            ((MeshFilter)Score_TDistance_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_TDistance_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_02];
            ((MeshFilter)Score_TDistance_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_03];
            ((MeshFilter)Score_TDistance_04.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_04];
            ((MeshFilter)Score_TDistance_05.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_05];
            ((MeshFilter)Score_TDistance_06.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_06];
        }
        else if (Total_Distance > 99999 && Total_Distance <= 999999)
        {
            V_TDistance_06 = Total_Distance % 10;
            V_TDistance_05 = (Total_Distance / 10) % 10;
            V_TDistance_04 = (Total_Distance / 100) % 10;
            V_TDistance_03 = (Total_Distance / 1000) % 10;
            V_TDistance_02 = (Total_Distance / 10000) % 10;
            // There is no % 10 here because within this branch the quotient is already 1 to 9. For
            // example, 350000 / 100000 = 3.
            V_TDistance_01 = (Total_Distance / 100000);

            ((MeshFilter)Score_TDistance_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_01];
            ((MeshFilter)Score_TDistance_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_02];
            ((MeshFilter)Score_TDistance_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_03];
            ((MeshFilter)Score_TDistance_04.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_04];
            ((MeshFilter)Score_TDistance_05.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_05];
            ((MeshFilter)Score_TDistance_06.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TDistance_06];
        }

        // Five-digit row covering 0 to 99999; a larger value matches no branch and leaves the
        // meshes unchanged. Example: 305 gives 3 hundreds, 0 tens and 5 units, so the row reads
        // 00305.
        if (Total_Coins < 10)
        {
            V_TCoins_05 = Total_Coins % 10;

            ((MeshFilter)Score_TCoins_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_TCoins_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_TCoins_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_TCoins_04.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_TCoins_05.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_05];
        }
        else if (Total_Coins > 9 && Total_Coins <= 99)
        {
            V_TCoins_05 = Total_Coins % 10;
            V_TCoins_04 = (Total_Coins / 10) % 10;

            ((MeshFilter)Score_TCoins_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_TCoins_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_TCoins_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_TCoins_04.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_04];
            ((MeshFilter)Score_TCoins_05.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_05];
        }
        else if (Total_Coins > 99 && Total_Coins <= 999)
        {
            V_TCoins_05 = Total_Coins % 10;
            V_TCoins_04 = (Total_Coins / 10) % 10;
            V_TCoins_03 = (Total_Coins / 100) % 10;

            ((MeshFilter)Score_TCoins_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_TCoins_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_TCoins_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_03];
            ((MeshFilter)Score_TCoins_04.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_04];
            ((MeshFilter)Score_TCoins_05.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_05];
        }
        else if (Total_Coins > 999 && Total_Coins <= 9999)
        {
            V_TCoins_05 = Total_Coins % 10;
            V_TCoins_04 = (Total_Coins / 10) % 10;
            V_TCoins_03 = (Total_Coins / 100) % 10;
            V_TCoins_02 = (Total_Coins / 1000) % 10;

            ((MeshFilter)Score_TCoins_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_TCoins_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_02];
            ((MeshFilter)Score_TCoins_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_03];
            ((MeshFilter)Score_TCoins_04.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_04];
            ((MeshFilter)Score_TCoins_05.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_05];
        }
        else if (Total_Coins > 9999 && Total_Coins <= 99999)
        {
            V_TCoins_05 = Total_Coins % 10;
            V_TCoins_04 = (Total_Coins / 10) % 10;
            V_TCoins_03 = (Total_Coins / 100) % 10;
            V_TCoins_02 = (Total_Coins / 1000) % 10;
            V_TCoins_01 = (Total_Coins / 10000) % 10;

            ((MeshFilter)Score_TCoins_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_01];
            ((MeshFilter)Score_TCoins_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_02];
            ((MeshFilter)Score_TCoins_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_03];
            ((MeshFilter)Score_TCoins_04.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_04];
            ((MeshFilter)Score_TCoins_05.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_TCoins_05];
        }

        // Only 0 to 99 are drawn; a value above 99 matches neither branch, so both meshes stay as
        // they were. Example: 7 reads 07.
        if (Near_Miss < 10)
        {
            V_NM_02 = Near_Miss % 10;

            ((MeshFilter)Score_NM_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_NM_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_NM_02];
        }
        else if (Near_Miss > 9 && Near_Miss <= 99)
        {
            // Example: 64 puts tens 6 on NM_01 and units 4 on NM_02.
            V_NM_02 = Near_Miss % 10;
            V_NM_01 = (Near_Miss / 10) % 10;

            ((MeshFilter)Score_NM_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_NM_01];
            ((MeshFilter)Score_NM_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_NM_02];
        }

        // Same five-digit scheme as Total_Coins, up to 99999. Zero falls into this first branch
        // and reads 00000.
        if (High_Score <= 99)
        {
            V_HScore_05 = High_Score % 10;
            V_HScore_04 = (High_Score / 10) % 10;

            ((MeshFilter)Score_HScore_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_HScore_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_HScore_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_HScore_04.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_HScore_04];
            ((MeshFilter)Score_HScore_05.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_HScore_05];
        }
        else if (High_Score > 99 && High_Score <= 999)
        {
            V_HScore_05 = High_Score % 10;
            V_HScore_04 = (High_Score / 10) % 10;
            V_HScore_03 = (High_Score / 100) % 10;

            ((MeshFilter)Score_HScore_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_HScore_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_HScore_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_HScore_03];
            ((MeshFilter)Score_HScore_04.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_HScore_04];
            ((MeshFilter)Score_HScore_05.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_HScore_05];
        }
        else if (High_Score > 999 && High_Score <= 9999)
        {
            V_HScore_05 = High_Score % 10;
            V_HScore_04 = (High_Score / 10) % 10;
            V_HScore_03 = (High_Score / 100) % 10;
            V_HScore_02 = (High_Score / 1000) % 10;

            ((MeshFilter)Score_HScore_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_HScore_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_HScore_02];
            ((MeshFilter)Score_HScore_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_HScore_03];
            ((MeshFilter)Score_HScore_04.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_HScore_04];
            ((MeshFilter)Score_HScore_05.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_HScore_05];
        }
        else if (High_Score > 9999 && High_Score <= 99999)
        {
            V_HScore_05 = High_Score % 10;
            V_HScore_04 = (High_Score / 10) % 10;
            V_HScore_03 = (High_Score / 100) % 10;
            V_HScore_02 = (High_Score / 1000) % 10;
            V_HScore_01 = (High_Score / 10000) % 10;

            ((MeshFilter)Score_HScore_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_HScore_01];
            ((MeshFilter)Score_HScore_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_HScore_02];
            ((MeshFilter)Score_HScore_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_HScore_03];
            ((MeshFilter)Score_HScore_04.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_HScore_04];
            ((MeshFilter)Score_HScore_05.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_HScore_05];
        }

        // Zero has its own branch, which sets all three meshes directly without writing the
        // V_Coins fields. The chain draws values up to 999; larger values leave the meshes
        // unchanged.
        if (Coin_Script == 0)
        {
            ((MeshFilter)Score_Coins_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_Coins_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_Coins_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
        }
        else if (Coin_Script < 10)
        {
            // Each branch computes all three digits even though it draws only the ones it needs.
            // For 6 this gives 0, 0 and 6, and only the units mesh uses a computed digit.
            V_Coins_03 = Coin_Script % 10;
            V_Coins_02 = (Coin_Script / 10) % 10;
            V_Coins_01 = (Coin_Script / 100) % 10;

            ((MeshFilter)Score_Coins_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_Coins_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_Coins_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_Coins_03];
        }
        else if (Coin_Script > 9 && Coin_Script <= 99)
        {
            V_Coins_03 = Coin_Script % 10;
            V_Coins_02 = (Coin_Script / 10) % 10;
            V_Coins_01 = (Coin_Script / 100) % 10;

            ((MeshFilter)Score_Coins_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[0];
            ((MeshFilter)Score_Coins_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_Coins_02];
            ((MeshFilter)Score_Coins_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_Coins_03];
        }
        else if (Coin_Script > 99 && Coin_Script <= 999)
        {
            V_Coins_03 = Coin_Script % 10;
            V_Coins_02 = (Coin_Script / 10) % 10;
            V_Coins_01 = (Coin_Script / 100) % 10;

            ((MeshFilter)Score_Coins_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_Coins_01];
            ((MeshFilter)Score_Coins_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_Coins_02];
            ((MeshFilter)Score_Coins_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_Coins_03];
        }

        // This runs after whichever branch was taken, including zero and values out of range. So
        // after Show_Values the coin digit fields hold the last three digits of Coin_Script; for
        // example, 1234 leaves 2, 3 and 4.
        V_Coins_03 = Coin_Script % 10;
        V_Coins_02 = (Coin_Script / 10) % 10;
        V_Coins_01 = (Coin_Script / 100) % 10;
    }
}
