/*
 * On Android, gets the expansion-file storage path and the main and patch OBB paths from it. If no
 * main OBB path comes back, it starts a fetch through FetchOBB. On other platforms, all three
 * fields get a fixed placeholder text.
 */
using UnityEngine;
using UnityEngine.UI;

public class VerificarComponentes : MonoBehaviour {

    string Memoria;
    string LocalOBB;
    string LocalPasta;

    private void Start()
    {

        if (Application.platform == RuntimePlatform.Android)
        {
            Memoria = GooglePlayDownloader.GetExpansionFilePath();
            LocalOBB = GooglePlayDownloader.GetMainOBBPath(Memoria);
            LocalPasta = GooglePlayDownloader.GetPatchOBBPath(Memoria);

            if (LocalOBB == null)
                GooglePlayDownloader.FetchOBB();

        }

        if (Application.platform != RuntimePlatform.Android)
        {
            Memoria = "Memoria teste";
            LocalOBB = "Memoria teste";
            LocalPasta = "Memoria teste";

        }

    }



}
