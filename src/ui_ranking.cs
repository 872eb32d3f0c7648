/*
 * Keeps a ranking panel filled with server data, slid into place and laid out. Update runs two
 * countdowns: one starts a request whose reply fills Text1 and Text2, and the other flags the
 * panel to slide down. FixedUpdate raises the panel while the static showup flag is set
 * (ui_ranking_mouse sets it) and lowers it once the slide-down flag is on. Update also restacks
 * the SText labels and lines the Text labels up beside them on every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class ui_ranking : MonoBehaviour
{
    /// <summary>
    /// Seconds between one reply and the next request, because setmeonline copies it into timeleft.
    /// If it is zero or negative, Update's countdown stays idle and no further requests are sent.
    /// </summary>
    public float updateInterval;

    /// <summary>
    /// Text1 and Text2 receive the reply fields; Update places every Text label beside one of the
    /// SText labels.
    /// </summary>
    public GameObject Text1;

    public GameObject Text2;

    public GameObject Text3;

    public GameObject Text4;

    public GameObject Text5;

    public GameObject Text6;

    public GameObject Text7;

    public GameObject Text8;

    public GameObject Text9;

    public GameObject Text10;

    public GameObject Text11;

    /// <summary>
    /// Update keeps SText1 where it is and stacks the others upward in the order SText1, 2, 4, 6,
    /// 7, 3, 5.
    /// </summary>
    public GameObject SText1;

    public GameObject SText2;

    public GameObject SText3;

    public GameObject SText4;

    public GameObject SText5;

    public GameObject SText6;

    public GameObject SText7;

    /// <summary>
    /// Seconds until the next request; 0 means idle, which is its value while a request is waiting
    /// for its reply.
    /// </summary>
    private float timeleft;

    /// <summary>
    /// Seconds until the slide-down starts; 0 means idle. Start sets it to 10, and reaching the top
    /// in FixedUpdate sets it to 6.
    /// </summary>
    private float timetoshowdn;

    [NonSerialized]
    public static bool showup;

    /// <summary>
    /// Set by Update when timetoshowdn runs out; while it is true, FixedUpdate lowers the panel.
    /// </summary>
    private bool showdn;

    public void Start()
    {
        // The first request goes out about 0.1 s after start.
        this.timeleft = 0.1f;
        Vector3 temp_pos = this.transform.position;
        // y 0 is the fully raised position, which FixedUpdate uses as its upper limit.
        temp_pos.y = 0;
        this.transform.position = temp_pos;
        this.timetoshowdn = 10;
    }

    /// <summary>
    /// Coroutine that posts two form fields and waits for the reply. A reply of "12,345" puts "12"
    /// in Text1 and "345" in Text2, and any further fields are ignored.
    /// </summary>
    public System.Collections.IEnumerator setmeonline()
    {
        string url = "http://ranking.example/game/meonline.php";
        WWW www = null;
        WWWForm form = new WWWForm();
        form.AddField("ftmo", "1");
        form.AddField("fplayer", player.myuserd);
        www = new WWW(url, form);
        yield return www;
        // A reply with no comma is skipped like a failed one, so the timer below is still reset.
        if (string.IsNullOrEmpty(www.error) && !string.IsNullOrEmpty(www.text) && www.text.Contains(","))
        {
            string combined = www.text;
            // ","[0] is the char ',', which is used as the split separator.
            string[] words = combined.Split(","[0]);
            this.Text1.guiText.text = words[0];
            this.Text2.guiText.text = words[1];
        }
        www.Dispose();
        // The countdown restarts only after the reply, so this timer never has two requests in
        // flight at once.
        this.timeleft = this.updateInterval;
    }

    public void FixedUpdate()
    {
        // Rising phase, which runs only when Get_Gamemode() returns anything but 654. It cancels a
        // pending slide-down and adds 0.01 per fixed step; from y -0.05 that takes about five
        // steps. At y 0 it snaps to 0, clears showup and schedules the slide-down for 6 s later.
        if (_obfuscate.Get_Gamemode() != 654 && ui_ranking.showup)
        {
            if (this.showdn)
            {
                this.showdn = false;
            }
            if (this.transform.position.y >= 0)
            {
                ui_ranking.showup = false;
                Vector3 temp_pos = this.transform.position;
                temp_pos.y = 0;
                this.transform.position = temp_pos;
                this.timetoshowdn = 6;
            }
            else
            {
                float temp_pos_y = this.transform.position.y + 0.01f;
                Vector3 temp_pos = this.transform.position;
                temp_pos.y = temp_pos_y;
                this.transform.position = temp_pos;
            }
        }
        // Lowering phase, paused while ORingbelld() returns true. The limit -110/Screen.height is
        // 110 pixels below 0 in screen-height units: on a 1100-pixel screen it is -0.1, which
        // takes 13 steps of 0.008 to reach from 0.
        if (this.showdn && !_obfuscate.ORingbelld())
        {
            if (this.transform.position.y <= -110f / Screen.height)
            {
                this.showdn = false;
                float temp_pos_y = -110f / Screen.height;
                Vector3 temp_pos = this.transform.position;
                temp_pos.y = temp_pos_y;
                this.transform.position = temp_pos;
            }
            else
            {
                float temp_pos_y = this.transform.position.y - 0.008f;
                Vector3 temp_pos = this.transform.position;
                temp_pos.y = temp_pos_y;
                this.transform.position = temp_pos;
            }
        }
    }

    public void Update()
    {
        // Both timers count down the same way: a positive value falls each frame, and when it
        // drops below zero it is clamped to 0 (idle) and its action fires once.
        if (!(this.timetoshowdn <= 0))
        {
            this.timetoshowdn -= Time.deltaTime;
            if (!(this.timetoshowdn >= 0))
            {
                this.timetoshowdn = 0;
                this.showdn = true;
            }
        }
        if (!(this.timeleft <= 0))
        {
            this.timeleft -= Time.deltaTime;
            if (!(this.timeleft >= 0))
            {
                this.timeleft = 0;
                this.StartCoroutine(this.setmeonline());
            }
        }
        float temp_pos_y;
        float temp_pos_x;
        Vector3 temp_pos;
        // Each label's y is the previous label's y plus that label's pixel height and a 0.8 px
        // gap, divided by Screen.height. For example, SText1 at 0.1 that is 30 px tall on a 600 px
        // screen puts SText2 at 0.1 + 30.8/600 ≈ 0.1513. Each step reads the y set by the step
        // before, so the order matters.
        temp_pos_y = this.SText1.guiText.transform.position.y + (this.SText1.guiText.GetScreenRect().height + 0.8f) / Screen.height;
        temp_pos = this.SText2.guiText.transform.position;
        temp_pos.y = temp_pos_y;
        this.SText2.guiText.transform.position = temp_pos;
        temp_pos_y = this.SText2.guiText.transform.position.y + (this.SText2.guiText.GetScreenRect().height + 0.8f) / Screen.height;
        temp_pos = this.SText4.guiText.transform.position;
        temp_pos.y = temp_pos_y;
        this.SText4.guiText.transform.position = temp_pos;
        temp_pos_y = this.SText4.guiText.transform.position.y + (this.SText4.guiText.GetScreenRect().height + 0.8f) / Screen.height;
        temp_pos = this.SText6.guiText.transform.position;
        temp_pos.y = temp_pos_y;
        this.SText6.guiText.transform.position = temp_pos;
        temp_pos_y = this.SText6.guiText.transform.position.y + (this.SText6.guiText.GetScreenRect().height + 0.8f) / Screen.height;
        temp_pos = this.SText7.guiText.transform.position;
        temp_pos.y = temp_pos_y;
        this.SText7.guiText.transform.position = temp_pos;
        temp_pos_y = this.SText7.guiText.transform.position.y + (this.SText7.guiText.GetScreenRect().height + 0.8f) / Screen.height;
        temp_pos = this.SText3.guiText.transform.position;
        temp_pos.y = temp_pos_y;
        this.SText3.guiText.transform.position = temp_pos;
        // This step adds no 0.8 px gap between SText3 and SText5.
        temp_pos_y = this.SText3.guiText.transform.position.y + this.SText3.guiText.GetScreenRect().height / Screen.height;
        temp_pos = this.SText5.guiText.transform.position;
        temp_pos.y = temp_pos_y;
        this.SText5.guiText.transform.position = temp_pos;
        // Text1 and Text2 sit to the left of their SText label by its width plus 2.5 px. Text3 to
        // Text11 subtract the width minus a pixel constant, so a larger constant moves them
        // further right. For example, if SText7 is 200 px wide on an 800 px screen, Text3 sits at
        // SText7.x - 48/800 = SText7.x - 0.06.
        temp_pos_x = this.SText1.guiText.transform.position.x - (this.SText1.guiText.GetScreenRect().width + 2.5f) / Screen.width;
        temp_pos = this.Text1.guiText.transform.position;
        temp_pos.x = temp_pos_x;
        this.Text1.guiText.transform.position = temp_pos;
        temp_pos_x = this.SText2.guiText.transform.position.x - (this.SText2.guiText.GetScreenRect().width + 2.5f) / Screen.width;
        temp_pos = this.Text2.guiText.transform.position;
        temp_pos.x = temp_pos_x;
        this.Text2.guiText.transform.position = temp_pos;
        temp_pos_x = this.SText7.guiText.transform.position.x - (this.SText7.guiText.GetScreenRect().width - 152f) / Screen.width;
        temp_pos = this.Text3.guiText.transform.position;
        temp_pos.x = temp_pos_x;
        this.Text3.guiText.transform.position = temp_pos;
        temp_pos_x = this.SText7.guiText.transform.position.x - (this.SText7.guiText.GetScreenRect().width - 212f) / Screen.width;
        temp_pos = this.Text4.guiText.transform.position;
        temp_pos.x = temp_pos_x;
        this.Text4.guiText.transform.position = temp_pos;
        temp_pos_x = this.SText3.guiText.transform.position.x - (this.SText3.guiText.GetScreenRect().width - 115f) / Screen.width;
        temp_pos = this.Text5.guiText.transform.position;
        temp_pos.x = temp_pos_x;
        this.Text5.guiText.transform.position = temp_pos;
        temp_pos_x = this.SText3.guiText.transform.position.x - (this.SText3.guiText.GetScreenRect().width - 176f) / Screen.width;
        temp_pos = this.Text6.guiText.transform.position;
        temp_pos.x = temp_pos_x;
        this.Text6.guiText.transform.position = temp_pos;
        temp_pos_x = this.SText3.guiText.transform.position.x - (this.SText3.guiText.GetScreenRect().width - 198f) / Screen.width;
        temp_pos = this.Text7.guiText.transform.position;
        temp_pos.x = temp_pos_x;
        this.Text7.guiText.transform.position = temp_pos;
        temp_pos_x = this.SText6.guiText.transform.position.x - (this.SText6.guiText.GetScreenRect().width - 170f) / Screen.width;
        temp_pos = this.Text8.guiText.transform.position;
        temp_pos.x = temp_pos_x;
        this.Text8.guiText.transform.position = temp_pos;
        temp_pos_x = this.SText4.guiText.transform.position.x - (this.SText4.guiText.GetScreenRect().width - 147f) / Screen.width;
        temp_pos = this.Text9.guiText.transform.position;
        temp_pos.x = temp_pos_x;
        this.Text9.guiText.transform.position = temp_pos;
        temp_pos_x = this.SText4.guiText.transform.position.x - (this.SText4.guiText.GetScreenRect().width - 207f) / Screen.width;
        temp_pos = this.Text10.guiText.transform.position;
        temp_pos.x = temp_pos_x;
        this.Text10.guiText.transform.position = temp_pos;
        temp_pos_x = this.SText6.guiText.transform.position.x - (this.SText6.guiText.GetScreenRect().width - 110f) / Screen.width;
        temp_pos = this.Text11.guiText.transform.position;
        temp_pos.x = temp_pos_x;
        this.Text11.guiText.transform.position = temp_pos;
        // Each Text label takes the y of the SText label it sits beside. Text1's y is never set
        // here, and Text7 goes one SText5 height above SText5.
        temp_pos_y = this.SText2.guiText.transform.position.y;
        temp_pos = this.Text2.guiText.transform.position;
        temp_pos.y = temp_pos_y;
        this.Text2.guiText.transform.position = temp_pos;
        temp_pos_y = this.SText7.guiText.transform.position.y;
        temp_pos = this.Text3.guiText.transform.position;
        temp_pos.y = temp_pos_y;
        this.Text3.guiText.transform.position = temp_pos;
        temp_pos_y = this.SText7.guiText.transform.position.y;
        temp_pos = this.Text4.guiText.transform.position;
        temp_pos.y = temp_pos_y;
        this.Text4.guiText.transform.position = temp_pos;
        temp_pos_y = this.SText3.guiText.transform.position.y;
        temp_pos = this.Text5.guiText.transform.position;
        temp_pos.y = temp_pos_y;
        this.Text5.guiText.transform.position = temp_pos;
        temp_pos_y = this.SText3.guiText.transform.position.y;
        temp_pos = this.Text6.guiText.transform.position;
        temp_pos.y = temp_pos_y;
        this.Text6.guiText.transform.position = temp_pos;
        temp_pos_y = this.SText5.guiText.transform.position.y + this.SText5.guiText.GetScreenRect().height / Screen.height;
        temp_pos = this.Text7.guiText.transform.position;
        temp_pos.y = temp_pos_y;
        this.Text7.guiText.transform.position = temp_pos;
        temp_pos_y = this.SText6.guiText.transform.position.y;
        temp_pos = this.Text8.guiText.transform.position;
        temp_pos.y = temp_pos_y;
        this.Text8.guiText.transform.position = temp_pos;
        temp_pos_y = this.SText4.guiText.transform.position.y;
        temp_pos = this.Text9.guiText.transform.position;
        temp_pos.y = temp_pos_y;
        this.Text9.guiText.transform.position = temp_pos;
        temp_pos_y = this.SText4.guiText.transform.position.y;
        temp_pos = this.Text10.guiText.transform.position;
        temp_pos.y = temp_pos_y;
        this.Text10.guiText.transform.position = temp_pos;
        temp_pos_y = this.SText6.guiText.transform.position.y;
        temp_pos = this.Text11.guiText.transform.position;
        temp_pos.y = temp_pos_y;
        this.Text11.guiText.transform.position = temp_pos;
    }

    public void Main()
    {
    }
}
