/*
 * Plays the closing sequence of a round: it dresses the bus and both tyres in the sprites chosen
 * earlier, spins the tyres and drives the bus into view. Each move is chained through iTween
 * oncomplete callbacks sent to this object, so Start leads to BusM and BusM to BtnsM, which stops
 * the tyres, fires effects and sounds, shows an ad and slides in three buttons. The home and
 * replay handlers clear the shared GameManager progress flags through reSet before loading a
 * scene, while rate only forwards to TsAdsManager.
 */
using UnityEngine;

public class Final : MonoBehaviour {
    void Start()
    {
        // ClrS picks one of four bus sprites by name; for example 3 selects "Bus3". Any value
        // outside 1 to 4 matches no branch and the bus keeps the sprite it had in the scene.
        if(GameManager.Instance.ClrS == 1)
        {
            GameObject.Find("Bus").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Bus").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Bus1"));
        }
        if (GameManager.Instance.ClrS == 2)
        {
            GameObject.Find("Bus").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Bus").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Bus2"));
        }
        if (GameManager.Instance.ClrS == 3)
        {
            GameObject.Find("Bus").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Bus").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Bus3"));
        }
        if (GameManager.Instance.ClrS == 4)
        {
            GameObject.Find("Bus").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Bus").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Bus4"));
        }


        // The same tyre sprite goes on both wheels; tyres 1 to 6 map to "Tyre1" to "Tyre6", and
        // other values leave both wheels unchanged.
        if (GameManager.Instance.tyres == 1)
        {
            GameObject.Find("Tyre1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Tyre1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Tyre1"));
            GameObject.Find("Tyre2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Tyre2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Tyre1"));
        }
        if (GameManager.Instance.tyres == 2)
        {
            GameObject.Find("Tyre1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Tyre1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Tyre2"));
            GameObject.Find("Tyre2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Tyre2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Tyre2"));
        }
        if (GameManager.Instance.tyres == 3)
        {
            GameObject.Find("Tyre1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Tyre1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Tyre3"));
            GameObject.Find("Tyre2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Tyre2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Tyre3"));
        }
        if (GameManager.Instance.tyres == 4)
        {
            GameObject.Find("Tyre1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Tyre1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Tyre4"));
            GameObject.Find("Tyre2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Tyre2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Tyre4"));
        }
        if (GameManager.Instance.tyres == 5)
        {
            GameObject.Find("Tyre1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Tyre1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Tyre5"));
            GameObject.Find("Tyre2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Tyre2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Tyre5"));
        }
        if (GameManager.Instance.tyres == 6)
        {
            GameObject.Find("Tyre1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Tyre1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Tyre6"));
            GameObject.Find("Tyre2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Tyre2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Tyre6"));
        }
        for (int i = 1; i <= 2; i++) {
            GameObject.Find("Tyre" + i).transform.Rotate(Vector3.zero);
            // Each wheel turns to -1080 degrees on z, three full turns, and loops at a constant
            // linear rate until BtnsM stops it.
            iTween.RotateTo(GameObject.Find("Tyre" + i), iTween.Hash("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 200f, "easeType", iTween.EaseType.linear));
        }
        // The bus drives to x 0 over four seconds; oncompletetarget sends the BusM message to this
        // object rather than to the bus, which is why BusM is defined here.
        iTween.MoveTo(GameObject.Find("Bus"), iTween.Hash("x", 0f, "y", -1.3f, "time", 4f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "BusM", "oncompletetarget", gameObject));

    }
    void BusM(){
        // Camera and bus both move to x 37.84 over the same eight seconds with linear easing, so
        // the bus holds its place on screen while the view scrolls; only the bus tween carries the
        // callback to BtnsM.
        iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 37.84f, "y", 0f, "time", 8f, "delay", 0f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("Bus"), iTween.Hash("x", 37.84f, "y", -1.3f, "time", 8f, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "BtnsM", "oncompletetarget", gameObject));

    }
    void BtnsM() {
        for (int i = 1; i <= 2; i++)
        {
            // The rotation tweens loop, so without this stop the wheels would keep spinning after
            // the bus halts.
            iTween.Stop(GameObject.Find("Tyre" + i));
        }

        GameObject.Find("Task").GetComponent<ParticleSystem>().Play();
        // Random.Range with integer bounds excludes the upper one, so each call yields 1 or 2 and
        // plays one of two back sounds and one of two front sounds.
        GameObject.Find("BackTask" + Random.Range(1,3)).GetComponent<AudioSource>().Play();
        GameObject.Find("FrontTask" + Random.Range(1,3)).GetComponent<AudioSource>().Play();

        TsAdsManager.ShowChartboost();

        // Buttons move in local space to the same height at spread x positions, with delays of
        // 0.1, 0.2 and 0.3 seconds so they arrive one after another.
        iTween.MoveTo(GameObject.Find("HomeBtn"), iTween.Hash("x", -1.75f, "y", 1f, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveTo(GameObject.Find("ReplayBtn"), iTween.Hash("x", -0.16f, "y", 1f, "time", 0.5f, "delay", 0.2f, "islocal", true, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveTo(GameObject.Find("RateBtn"), iTween.Hash("x", 1.43f, "y", 1f, "time", 0.5f, "delay", 0.3f, "islocal", true, "easetype", iTween.EaseType.easeOutElastic));
       

    }
    void home()
    {
        // reSet runs before the load so the scene at build index 0 starts with all task flags
        // cleared; replay below does the same but loads index 1.
        reSet();
        Application.LoadLevel(0);


    }
    void replay()
    {
        reSet();
        Application.LoadLevel(1);


    }
    void rate() {
        TsAdsManager.RateUs();
    }
    void reSet()
    {
        // Every Drill, Weld, Hammer and side flag on the shared GameManager is cleared here; a
        // flag that is not listed keeps its value into the next scene.
        GameManager.Instance.Drill1 = false;
        GameManager.Instance.Drill2 = false;
        GameManager.Instance.Drill3 = false;
        GameManager.Instance.Weld1 = false;
        GameManager.Instance.Weld2 = false;
        GameManager.Instance.Weld3 = false;
        GameManager.Instance.Hammer1 = false;
        GameManager.Instance.Hammer2 = false; 
        GameManager.Instance.SideWeld1 = false;
        GameManager.Instance.SideHammer1 = false;
        GameManager.Instance.SideHammer2 = false;
        GameManager.Instance.SideHammer3 = false;
        GameManager.Instance.SideDrill1 = false;
        GameManager.Instance.SideDrill2 = false;

    }

    void Update()
    {

    }
}
