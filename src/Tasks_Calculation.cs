using UnityEngine;

/// <summary>
/// Per-task tables of the environment scene and the task popup's digits. Car_Movement picks the
/// task by index, sets Task_Distance and Task_Time and calls Calculate_Task to draw them.
/// </summary>
[System.Serializable]
public class Tasks_Calculation : MonoBehaviour
{
	public int[] Distance;
	public int[] Duration;

	public int Task_Distance;
	public int Task_Time;

	/// <summary>
	/// Indexed by digit value, so it needs ten meshes ordered 0 to 9.
	/// </summary>
	public Mesh[] UI_Number;

	public GameObject Distance_01;
	public GameObject Distance_02;
	public GameObject Distance_03;
	public GameObject Time_01;
	public GameObject Time_02;
	public GameObject Time_03;

	private int V_Distance_01;
	private int V_Distance_02;
	private int V_Distance_03;
	private int V_Time_01;
	private int V_Time_02;
	private int V_Time_03;

	/// <summary>
	/// Both rows fill three places from the value's last three digits, as the score row does; for
	/// example, 75 shows as 0,7,5.
	/// </summary>
	public virtual void Calculate_Task ()
	{
		V_Distance_03 = Task_Distance % 10;
		V_Distance_02 = (Task_Distance / 10) % 10;
		V_Distance_01 = (Task_Distance / 100) % 10;

		((MeshFilter)Distance_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_Distance_01];
		((MeshFilter)Distance_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_Distance_02];
		((MeshFilter)Distance_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_Distance_03];

		V_Time_03 = Task_Time % 10;
		V_Time_02 = (Task_Time / 10) % 10;
		V_Time_01 = (Task_Time / 100) % 10;

		((MeshFilter)Time_01.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_Time_01];
		((MeshFilter)Time_02.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_Time_02];
		((MeshFilter)Time_03.GetComponent(typeof(MeshFilter))).mesh = UI_Number[V_Time_03];
	}
}
