/*
 * Fits the attached orthographic camera at startup so its visible width is always 18 world units,
 * whatever the screen's aspect ratio.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraSizeController : MonoBehaviour
{
    private Camera _camStand;

    private void Start()
    {
        _camStand = GetComponent<Camera>();
        CameraResizeSetup();
    }

    private void CameraResizeSetup()
    {
        float screenX = Screen.width;
        float screenY = Screen.height;
        var aspectRatio = screenX / screenY;
        // For example, a 1920x1080 screen has an aspect of about 1.78, giving a size of about
        // 5.06.
        _camStand.orthographicSize = 9f / aspectRatio;
    }
}
