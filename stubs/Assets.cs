// Stand-ins for the engine's standard assets and plug-ins: the virtual input sticks
// (CrossPlatformInputManager), the first-person walker (FirstPersonController), Google Play's
// expansion-file service (GooglePlayDownloader) and the ad service's event types (GoogleMobileAds).
// Plain own code, written from what src/ calls.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string name) { return axes.TryGetValue(name, out float v) ? v : 0; }

        /// <summary>The host's virtual sticks set it.</summary>
        public static void SetAxis(string name, float value) { axes[name] = value; }
    }
}

namespace UnityStandardAssets.Characters.FirstPerson
{
    /// <summary>Walks nowhere by itself: it only tells walking from running and lets gravity work.</summary>
    public class FirstPersonController : MonoBehaviour
    {
        public float m_WalkSpeed = 5;
        public float m_RunSpeed = 10;
        public bool m_IsWalking = true;
        public float m_GravityMultiplier = 2;
        float fallSpeed;

        void FixedUpdate()
        {
            m_IsWalking = CrossPlatformInput.CrossPlatformInputManager.GetAxis("Run") == 0;
            CharacterController controller = GetComponent<CharacterController>();
            fallSpeed = controller.isGrounded ? -1 : fallSpeed - 9.81f * m_GravityMultiplier * Time.deltaTime;
            controller.Move(new Vector3(0, fallSpeed * Time.deltaTime, 0));
        }
    }
}

/// <summary>Google Play's expansion files: looks in a folder; downloading can't be done here.</summary>
public static class GooglePlayDownloader
{
    public static string GetExpansionFilePath() { return Path.Combine(Application.persistentDataPath, "obb"); }

    public static string GetMainOBBPath(string expansionFilePath) { return Find(expansionFilePath, "main"); }

    public static string GetPatchOBBPath(string expansionFilePath) { return Find(expansionFilePath, "patch"); }

    static string Find(string folder, string kind)
    {
        if (!Directory.Exists(folder)) return null;
        foreach (string f in Directory.GetFiles(folder, kind + ".*.obb"))
            return f;
        return null;
    }

    public static void FetchOBB() { Debug.Log("GooglePlayDownloader: the expansion file can't be downloaded here"); }
}

namespace GoogleMobileAds.Api
{
    public class AdRequest { }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class CustomNativeEventArgs : EventArgs { }
}
