/*
 * Measures real time between app sessions to decide whether the player has earned a reward, and
 * resets the daily distance record when the calendar day changes. The first instance is kept in
 * the static control field. Each gap check stores the current time in PlayerPrefs, so the next
 * check measures from the previous launch or resume. Both checks run in Awake and again when the
 * app resumes, and the resume path also reopens the pre-game message window.
 */
using UnityEngine;
using System;

public class Time_Controller : MonoBehaviour
{
	public static Time_Controller control;

    private DateTime currentDate;
    private DateTime oldDate;

    public string saveLocation;

    private float _how_long_have_to_wait;

    public float running_timer;
    public bool won_something;

    private void Awake() 
    {
        if(control == null)
        {
            control = this;
            
            // This is the PlayerPrefs key that SaveDate writes and CheckDate reads.
            saveLocation = "lastSavedDate";

            Find_Difference();
        }
        else if(control != this)
        {
            Destroy(gameObject);
        }
        
        // Runs for every instance, including a duplicate just passed to Destroy, because Unity
        // destroys the object only at the end of the frame.
        Check_If_It_Is_A_Different_Day();
    }

    //called on start and on app restart
    void OnApplicationPause(bool pauseStatus)
    {
        if(pauseStatus == true)
        {
        }
        else
        {   
            // On resume the checks rerun only once GUIScriptRef is set, because the same branch
            // reopens the message window through it.
            if(GameInfoController.control.GUIScriptRef != null)
            {
                Find_Difference();
                Check_If_It_Is_A_Different_Day();
                GameInfoController.control.GUIScriptRef.message_before_game_window.gameObject.SetActive(true);
                GameInfoController.control.GUIScriptRef.message_before_game_window.GetComponent<Message_Before_Start_Script>().Delayed_Start();
            }
        }
    }

    public float CheckDate()
    {
        currentDate = System.DateTime.Now;
        // With no saved value the default "1" becomes a DateTime one tick after DateTime.MinValue,
        // so the elapsed seconds are huge and a first launch counts as a finished wait.
        string tempString = PlayerPrefs.GetString(saveLocation, "1");
        long tempLong = System.Convert.ToInt64(tempString);
        DateTime tempDate = System.DateTime.FromBinary(tempLong);
        return (float)currentDate.Subtract(tempDate).TotalSeconds;
    }

    public void SaveDate()
    {
        // ToBinary stores the DateTimeKind along with the ticks, so FromBinary in CheckDate gets
        // back the same local time.
        PlayerPrefs.SetString(saveLocation, System.DateTime.Now.ToBinary().ToString());
    }

    private void Find_Difference()
    {
        // 72000 seconds is 20 hours; returning after 5 hours leaves 72000 − 18000 = 54000, so
        // nothing is won.
        _how_long_have_to_wait = 72000;
        running_timer = _how_long_have_to_wait;
        running_timer -= CheckDate();
        
        Debug.Log(running_timer);

        // A reward also needs distanceRecord above 1, so a player with no recorded distance wins
        // nothing even after the full wait.
        if(running_timer <= 0f && GameInfoController.control.distanceRecord > 1f)
        {
            Debug.Log("You win something");
            won_something = true;
        }
        else
        {
            Debug.Log("You came back too soon, timer restarting");
            won_something = false;
        }

        // Saves the time even after an early return, so each check measures from this launch or
        // resume and an early return starts the full 20 hours again.
        SaveDate();
    }

    private void Check_If_It_Is_A_Different_Day()
    {
        // A value of -1 means no date has been stored yet. The int cast drops the time-of-day
        // fraction of ToOADate, so two moments on the same calendar day give the same number.
        if(GameInfoController.control.remember_current_date == -1)
        {
            GameInfoController.control.remember_current_date = (int)System.DateTime.Now.ToOADate();
            GameInfoController.control.Save();
        }
        else if(GameInfoController.control.remember_current_date != (int)System.DateTime.Now.ToOADate())
        {
            // A new day zeroes distanceRecord_daily before the new day number is stored and saved.
            GameInfoController.control.distanceRecord_daily = 0f;
            GameInfoController.control.remember_current_date = (int)System.DateTime.Now.ToOADate();
            GameInfoController.control.Save();
        }
    }
}
