using UnityEngine;

[System.Serializable]
public class Stats   //not derived from mono
{
	[SerializeField]
	private BarScripts bar;
	
	[SerializeField]
	private float maxVal;
	
	[SerializeField]
	private float currentVal;
	
	//we are creating novel property,2d property which is gonna keep updated if we change current value and max value
	
	public float CurrentVal{
		get{
			return currentVal;
		}
		set{
			// Clamped to 0..MaxVal, so MaxVal must be set before CurrentVal or the value gets cut.
			this.currentVal =  Mathf.Clamp(value,0,MaxVal); //value belongs tot the contect of the property
				bar.Value = currentVal;    /** whenever we are changing the current value that means we gotta change the visual value  
											whenever you change the current value and call these property you will be able to automatically adjust the bar**/
		}
		
	}
	
	public float MaxVal{
		get{
			return maxVal;
		}
		set{
			this.maxVal = value;
			bar.MaxValue = maxVal;
		}
		
	}
	
	/// <summary>
	/// Pushes the inspector values through the setters so the bar matches at start; sets max first
	/// for the clamp above.
	/// </summary>
	public void Initialise(){
		this.MaxVal = maxVal;
		this.CurrentVal = currentVal;
	}

}
