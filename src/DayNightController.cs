using UnityEngine;

public class DayNightController : MonoBehaviour
{
    public Transform sun;
    // Seconds of play for a whole day.
    public float segundosPorDia = 120f;
    // The hour of the day, 0 to 24.
    public float currentTime = 12f;

    void Update()
    {
        currentTime += Time.deltaTime / segundosPorDia * 24f;
        currentTime %= 24f;
        // Midnight points the sun straight down, noon straight up.
        sun.localRotation = Quaternion.Euler((currentTime / 24f) * 360f - 90f, 170f, 0);
    }
}
