/*
 * Holds the game's persisted settings and progress counters as one shared instance reached through
 * GetInstance. Each property carries an AopPref attribute naming a key and a default value. The
 * class derives from ContextBoundObject so the AopClass attribute can attach PrefMessageHandler to
 * its instances. DecreaseEnergy spends one energy point and records a time in energyTime when
 * spending from a full pool. InstalledDay turns the recorded install date into a day count.
 */
using System;
using Jalrinor;
using Jalrinor.Aop;

[AopClass(MessageHandlerTypes = new Type[] {typeof (PrefMessageHandler)})]
public class BoxingPref : ContextBoundObject
{
    #region pref_int_round_count
    [AopPref(Key = "pref_int_round_count", DefaultValue = 3)]
    public int roundCount { get; set; }
    #endregion

    #region pref_float_round_time
    [AopPref(Key = "pref_float_round_time", DefaultValue = 60f)]
    public float roundTime { get; set; }
    #endregion

    #region pref_bool_music
    [AopPref(Key = "pref_bool_music", DefaultValue = true)]
    public bool musicOn { get; set; }
    #endregion

    #region pref_bool_sound
    [AopPref(Key = "pref_bool_sound", DefaultValue = true)]
    public bool soundOn { get; set; }
    #endregion

    #region pref_bool_notification
    [AopPref(Key = "pref_bool_notification", DefaultValue = false)]
    public bool notificationOn { get; set; }
    #endregion

    #region pref_bool_energy
    [AopPref(Key = "pref_bool_energy", DefaultValue = false)]
    public bool energyOn { get; set; }
    #endregion

    #region pref_bool_energy_opened
    [AopPref(Key = "pref_bool_energy_opened", DefaultValue = false)]
    public bool energyOpened { get; set; }
    #endregion

    #region pref_bool_skilllocked
    [AopPref(Key = "pref_bool_skilllocked", DefaultValue = true)]
    public bool skillLocked { get; set; }
    #endregion

    #region pref_bool_playedOnce
    [AopPref(Key = "pref_bool_playedOnce", DefaultValue = false)]
    public bool playedOnce { get; set; }
    #endregion

    #region pref_bool_playedCount
    [AopPref(Key = "pref_bool_playedCount", DefaultValue = 0)]
    public int playedCount { get; set; }
    #endregion

    #region pref_bool_gymOnce
    [AopPref(Key = "pref_bool_gymOnce", DefaultValue = false)]
    public bool gymOnce { get; set; }
    #endregion

    #region ad_free
    [AopPref(Key = "adFree", DefaultValue = false)]
    public bool adFree { get; set; }
    #endregion

    [AopPref(Key = "coef_play_reward", DefaultValue = 1.0f)]
    public float coefPlayReward { get; set; }

    #region training
    [AopPref(Key = "coef_training_cost", DefaultValue = 1.0f)]
    public float coefTrainingCost { get; set; }

    [AopPref(Key = "coef_training_times", DefaultValue = 1)]
    public int coefTrainingTimes { get; set; }
    #endregion

    #region pref_int_gymSandbagCount
    [AopPref(Key = "gymSandbagCount", DefaultValue = 1)]
    public int gymSandbagCount { get; set; }
    #endregion

    #region pref_int_gymReflexbagCount
    [AopPref(Key = "gymReflexbagCount", DefaultValue = 1)]
    public int gymReflexbagCount { get; set; }
    #endregion

    #region pref_int_gymSquatCount
    [AopPref(Key = "gymSquatCount", DefaultValue = 1)]
    public int gymSquatCount { get; set; }
    #endregion

    #region pref_int_gymSandbagGuide
    [AopPref(Key = "gymSandbagGuide", DefaultValue = false)]
    public bool gymSandbagGuide { get; set; }
    #endregion

    #region pref_int_gymReflexbagGuide
    [AopPref(Key = "gymReflexbagGuide", DefaultValue = false)]
    public bool gymReflexbagGuide { get; set; }
    #endregion

    #region pref_int_gymSquatGuide
    [AopPref(Key = "gymSquatGuide", DefaultValue = false)]
    public bool gymSquatGuide { get; set; }
    #endregion

    #region pref_int_gymTime
    // The defaults use literals of each property's own type, such as 0L here for a long and 60f
    // for the float round time.
    [AopPref(Key = "gymTime", DefaultValue = 0L)]
    public long gymTime { get; set; }
    #endregion

    #region pref_int_energyMax
    [AopPref(Key = "energyMax", DefaultValue = 5)]
    public int energyMax { get; set; }
    #endregion

    #region pref_int_energyCurrent
    // This starts equal to energyMax's default of 5, so with no stored values the energy pool
    // begins full.
    [AopPref(Key = "energyCurrent", DefaultValue = 5)]
    public int energyCurrent { get; set; }

    // Reads and writes through the shared instance, and returns false without changing anything
    // when energy is below 1. The max check uses the value before the decrement, so energyTime is
    // stamped only when spending from a full pool. With energyMax 5, going from 5 to 4 records the
    // current Unix time, while going from 4 to 3 leaves the earlier stamp in place. A current
    // value above the max is decremented without stamping.
    public static bool DecreaseEnergy()
    {
        var current = GetInstance().energyCurrent;
        if (current >= 1)
        {
            GetInstance().energyCurrent = current - 1;
            if (current == GetInstance().energyMax)
            {
                GetInstance().energyTime = GymAdapter.UnixTimeNow();
            }
            return true;
        }
        return false;
    }
    #endregion

    #region pref_int_energyTime
    // DecreaseEnergy sets this with GymAdapter.UnixTimeNow whenever energy is spent while the pool
    // is full.
    [AopPref(Key = "energyTime", DefaultValue = 0L)]
    public long energyTime { get; set; }
    #endregion

    #region pref_bool_tutorialPlaying
    [AopPref(Key = "tutorialPlaying", DefaultValue = false)]
    public bool tutorialPlaying { get; set; }
    #endregion

    #region pref_bool_tutorialProfile
    [AopPref(Key = "tutorialProfile", DefaultValue = false)]
    public bool tutorialProfile { get; set; }
    #endregion

    #region pref_bool_tutorialReward
    [AopPref(Key = "tutorialReward", DefaultValue = false)]
    public bool tutorialReward { get; set; }
    #endregion

    #region pref_bool_tutorialRate
    [AopPref(Key = "tutorialRate", DefaultValue = false)]
    public bool tutorialRate { get; set; }
    #endregion

    #region pref_bool_tutorialNotification
    [AopPref(Key = "tutorialNotification", DefaultValue = false)]
    public bool tutorialNotification { get; set; }
    #endregion

    #region pref_bool_tutorialGymMain
    [AopPref(Key = "tutorialGymMain", DefaultValue = false)]
    public bool tutorialGymMain { get; set; }
    #endregion

    #region pref_bool_tutorialProfileMain
    [AopPref(Key = "tutorialProfileMain", DefaultValue = false)]
    public bool tutorialProfileMain { get; set; }
    #endregion

    #region pref_bool_limitedTimeOffer
    [AopPref(Key = "limitedTimeOffer", DefaultValue = false)]
    public bool limitedTimeOffer { get; set; }
    #endregion

    #region pref_float_sandbagProgress
    [AopPref(Key = "sandbagProgress", DefaultValue = 0f)]
    public float sandbagProgress { get; set; }
    #endregion

    #region pref_float_reflexBagProgress
    [AopPref(Key = "reflexBagProgress", DefaultValue = 0f)]
    public float reflexBagProgress { get; set; }
    #endregion

    #region pref_float_squatProgress
    [AopPref(Key = "squatProgress", DefaultValue = 0f)]
    public float squatProgress { get; set; }

    // Reads the first three '-'-separated pieces of the install time as year, month and day, and
    // ignores any later pieces. The day of install counts as day 1: at mid-morning on the install
    // date about 0.4 days have passed, which truncates to 0, plus 1 gives 1. An install made
    // yesterday gives 2. An empty value, a non-numeric piece, fewer than three pieces or an
    // invalid date all end in -1.
    public static int InstalledDay()
    {
        try
        {
            string installedTime = FlurryLoggerUtils.GetInstance().installed_time;
            if (!string.IsNullOrEmpty(installedTime))
            {
                string[] strs = installedTime.Split('-');
                var createdData = new DateTime(int.Parse(strs[0]), int.Parse(strs[1]), int.Parse(strs[2]));
                // The parsed date has no time of day and no time zone, so it is taken as midnight
                // and compared directly against the UTC clock.
                var duration = DateTime.UtcNow - createdData;
                return (int) duration.TotalDays + 1;
            }
        } catch (Exception)
        {
        }
        return -1;
    }
    #endregion

    #region this is a singleton object, the interface is as follows
    // The shared instance is created on the first GetInstance call and reused by every later call,
    // including calls from the static helpers above.
    private static BoxingPref sBoxingPref;

    public BoxingPref()
    {
    }

    public static BoxingPref GetInstance()
    {
        if (null == sBoxingPref)
        {
            sBoxingPref = new BoxingPref();
        }
        return sBoxingPref;
    }
    #endregion
}
