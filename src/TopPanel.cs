/*
 * Resets both fill images to empty on start and labels the left side with the current scene index
 * plus one and the right side with the next number; ResetSlider sets either image's fill amount.
 */
using UnityEngine;
using UnityEngine.UI;


public class TopPanel : MonoBehaviour
{
    public Image leftSlider;
    public Image rightSlider;
    public Text leftLabel;
    public Text rightLabel;


	void Start () 
    {
        ResetSlider(true, 0);
        ResetSlider(false,0);
        leftLabel.text = ""+(LoadGame.curSceneIndex+1);
        // When IsMaxIndex is true both labels show the same number; otherwise curSceneIndex 2
        // gives labels 3 and 4.
        if(LoadGame.IsMaxIndex())
        {
            rightLabel.text = "" + (LoadGame.curSceneIndex + 1);
        }
        else
        {
            rightLabel.text = "" + (LoadGame.curSceneIndex + 2);
        }
	}

    /// <summary>
    /// 滑动条
    /// </summary>
    public void ResetSlider(bool isLeft, float percent)
    {
        if (isLeft)
        {
            leftSlider.fillAmount = percent;
        }
        else
        {
            rightSlider.fillAmount = percent;
        }
    }
}
