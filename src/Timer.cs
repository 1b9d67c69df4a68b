 /*
  * Counts myTimer down each frame, calls Lose on Level's Main at zero, and redraws the text every
  * fifth frame.
  */
 using UnityEngine;
 using UnityEngine.UI;


public class Timer : MonoBehaviour
{

    public Text timerText;
    private int frameCount;
    public int p_Time;
    public int m_Time;
    public float myTimer = 5f;

    private void Awake()
    {
        // Scaled deltaTime is 0 here, so the countdown holds until timeScale rises.
        Time.timeScale = 0;
    }


    private void Update()
    {
        frameCount++;

        myTimer -= Time.deltaTime;
        if (myTimer <= 0)
        {
            GameObject.Find("Level").GetComponent<Main>().Lose();
        }
        if (frameCount % 5 == 0)
        {
            p_Time = (int)myTimer;
            // The fraction is truncated to hundredths, so 3.456 shows as "3:45".
            int hundredths = (int)(myTimer % 1 * 100);
            string myTime = p_Time.ToString() + ":" + hundredths.ToString("00");
            timerText.text = "Time: " + myTime;
        }
    }
}
