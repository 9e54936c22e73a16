/*
 * Computes a button scaling value into static fields. buttoncalculations runs four steps in order,
 * each reading fields the previous steps set, and leaves the result in zval.
 */
using UnityEngine;

public class guiControl: MonoBehaviour 
{

	public static float zval;
	public static float xval;
	public static float ScaledWidth;
	public static float InverseScale;
	public static float buttonwidth;
	public static float buttonheight;
	public static float pageres;
	public static float minscreen;
	/// <summary>
	/// Parameters shadow the static fields with the same names, so those fields are never assigned.
	/// </summary>
	public static void ComputeAspectRatio(float buttonwidth, float buttonheight)
	{
		

		xval = (buttonwidth)/(buttonheight);
	
		
	}
	public  static void  ComputeScaledWidth(float buttonwidth, float pageres, float minscreen)
	{


			ScaledWidth =  ((buttonwidth*minscreen) / (pageres));

	}
	public  static void  ComputeInverseScale(float minscreen, float xdashval)
	{


		
		InverseScale =  ((minscreen) / (xdashval));



		
	}
	public static void ComputeScaleProduct()
	{

		zval = xval*InverseScale;
	}
	/// <summary>
	/// Example: width 200, height 100, pageres 800 and minscreen 400 give xval 2, ScaledWidth 100,
	/// InverseScale 4 and zval 8, which equals pageres divided by buttonheight.
	/// </summary>
	public static void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
	{
	
			ComputeAspectRatio(buttonwidth, buttonheight);
			ComputeScaledWidth(buttonwidth,pageres, minscreen);
			ComputeInverseScale(minscreen, ScaledWidth);
			ComputeScaleProduct();

	}
	
void Start()
{

	
}
void Update()
{
	
}
}
