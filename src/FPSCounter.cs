/*
 * A coroutine measures frames per second over windows of frequency seconds and writes the result
 * into the attached GUIText.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(GUIText))]


public class FPSCounter : MonoBehaviour
{

    public float frequency = 0.5f;


    public int FramesPerSec { get; protected set; }


    private void Start()
    {
        StartCoroutine(FPS());
    }


    private IEnumerator FPS()
    {

        for (; ; )
        {

            int lastFrameCount = Time.frameCount;
            float lastTime = Time.realtimeSinceStartup;

            // WaitForSeconds follows scaled time, while the span is measured in real time.
            yield return new WaitForSeconds(frequency);

            float timeSpan = Time.realtimeSinceStartup - lastTime;
            int frameCount = Time.frameCount - lastFrameCount;


            // For example, 30 frames over 0.5 s gives 60.
            FramesPerSec = Mathf.RoundToInt(frameCount / timeSpan);

            gameObject.guiText.text = FramesPerSec.ToString() + " fps";
        }
    }
} 
