using UnityEngine;
using UnityEngine.UI;

public class BarScripts : MonoBehaviour {
	
	[SerializeField]
	private float fillAmount;
	[SerializeField]
	private float lerpSpeed;
	
	[SerializeField]
	private Image content;
	
	public float MaxValue{get; set;}
	
	public float Value{
		set{
			// Maps Value from 0..MaxValue onto 0..1. With MaxValue 100, a Value of 25 gives 0.25.
			// A MaxValue of 0 divides by zero.
			fillAmount = Map(value,0,MaxValue,0,1);
		}
		
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		HandleBar();
	}
	
	private void HandleBar(){
		if(fillAmount != content.fillAmount){
			// Eases toward the target by a lerpSpeed times deltaTime fraction each frame, so the bar
			// animates rather than jumping.
			content.fillAmount = Mathf.Lerp(content.fillAmount,fillAmount,Time.deltaTime * lerpSpeed);
		}
	}
	private float Map(float value,float inMin,float inMax,float outMin,float outMax){
		return (value - inMin)*(outMax - outMin)/(inMax - inMin) + outMin;
	}
}
