/*
 * Shows this dialog by tweening it to the origin while Escape is held and setting the game
 * manager's exit-dialog flag. The button handlers either quit the application, or clear the flag
 * and tween the dialog back to x = 10.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExitDialog : MonoBehaviour {

    // Update is called once per frame
    private void Update()
    {
        // GetKey is true on every frame the key is held, so the move is requested again each such
        // frame.
        if(Input.GetKey(KeyCode.Escape))
        {
            iTween.MoveTo(gameObject, iTween.Hash("position", Vector3.zero, "easeType", iTween.EaseType.easeOutQuad, "time", 0.3f, "oncomplete", string.Empty, "oncompletetarget", gameObject));
            GameManager.Instance.b_ExitDialogEnable = true;
        }
    }

    private void BtnYes()
    {
        Application.Quit();
    }

    private void BtnNo()
    {
        GameManager.Instance.b_ExitDialogEnable = false;
        // Reverses the open tween with the same easing and 0.3 s duration.
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(10f, 0f, 0f), "easeType", iTween.EaseType.easeOutQuad, "time", 0.3f, "oncomplete", string.Empty, "oncompletetarget", gameObject));
    }

    private void BtnRate()
    {
        GameManager.Instance.b_ExitDialogEnable = false;
        TsAdsManager.RateUs();
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(10f, 0f, 0f), "easeType", iTween.EaseType.easeOutQuad, "time", 0.3f, "oncomplete", string.Empty, "oncompletetarget", gameObject));
    }
}
