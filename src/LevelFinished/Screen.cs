/*
 * Drives the end-of-level scene: each static Show method loads the LevelFinished scene and stores
 * in awakeAction which panel to reveal. On Awake, the scene's Screen fills the level labels and
 * star grades from the session's current level, then runs that action. Button handlers restart,
 * advance, return to level select, or hand off to the ad scene, whose outcome returns through
 * another Show call.
 */
using Advertising;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace LevelFinished
{
    public class Screen : MonoBehaviour
    {
        /// <summary>
        /// Set by the latest Show call and never cleared, so each Awake reuses the last one.
        /// </summary>
        static Action<Screen> awakeAction;

        public GameObject TimeHandicap;
        public GameObject TimeHandicapSuccess;
        public GameObject TimeHandicapFail;
        public GameObject LevelFail;
        public GameObject MiddleLevelFirstPass;
        public GameObject LevelSubsequentPass;
        public GameObject LastLevelPass;
        public Text[] LevelLabels;
        public LevelGrade[] LevelGrades;
        public Button WatchAdButton;

        public static void ShowTimeHandicap()
        {
            // SceneManager.LoadScene only schedules the load, so assigning awakeAction right after
            // it still happens before the new Screen's Awake.
            LoadScene();
            awakeAction = target =>
                {
                    target.TimeHandicap.SetActive(true);
                };
        }

        public static void ShowTimeHandicapSuccess()
        {
            LoadScene();
            awakeAction = target =>
                {
                    target.TimeHandicapSuccess.SetActive(true);
                };
        }

        public static void ShowTimeHandicapFail()
        {
            LoadScene();
            awakeAction = target =>
                {
                    target.TimeHandicapFail.SetActive(true);
                };
        }

        public static void ShowLevelFail()
        {
            LoadScene();
            awakeAction = target =>
                {
                    target.LevelFail.SetActive(true);

                    // With a chance of 0.25, a roll of 0.2 enables the ad button and 0.6 disables
                    // it.
                    var showWatchAd = UnityEngine.Random.Range(0f, 1f) <= Settings.Instance.TimeHandicapOnFailChance;
                    target.WatchAdButton.interactable = showWatchAd;
                };
        }

        public static void ShowMiddleLevelFirstPass()
        {
            LoadScene();
            awakeAction = target =>
                {
                    target.MiddleLevelFirstPass.SetActive(true);
                };
        }

        public static void ShowLastLevelPass()
        {
            LoadScene();
            awakeAction = target =>
                {
                    target.LastLevelPass.SetActive(true);
                };
        }

        public static void ShowLevelSubsequentPass()
        {
            LoadScene();
            awakeAction = target =>
                {
                    target.LevelSubsequentPass.SetActive(true);
                };
        }

        static void LoadScene()
        {
            SceneManager.LoadScene("LevelFinished");
        }

        public void Awake()
        {
            AudioPlayer.Music();
            AudioPlayer.FadeMusic();

            var currentLevel = Session.Instance.CurrentLevel.Value;
            var label = string.Format("Level {0}", currentLevel);

            foreach (var levelLabel in LevelLabels)
            {
                levelLabel.text = label;
            }

            var grade = GradeCalculator.CalculateForCurrent();

            foreach (var levelGrade in LevelGrades)
            {
                levelGrade.Set(grade);
            }

            // Runs last, after labels and grades; throws if no Show method has set awakeAction.
            awakeAction(this);
        }

        public void Update()
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                // Escape on the last-level panel reloads the scene onto the subsequent-pass panel
                // instead of leaving.
                if (LastLevelPass.activeSelf)
                {
                    ShowLevelSubsequentPass();
                }
                else
                {
                    SceneManager.LoadScene("LevelSelect");
                }
            }
        }

        public void RestartClick()
        {
            Level.LoadCurrent();
        }

        public void LevelSelectClick()
        {
            SceneManager.LoadScene("LevelSelect");
        }

        public void NextClick()
        {
            var currentLevel = Session.Instance.CurrentLevel;

            // With no current level, the session is left unchanged before Level.LoadCurrent runs.
            if (currentLevel.HasValue)
            {
                // For example, level 4 becomes 5 in the session before loading.
                Session.Instance.CurrentLevel = ++currentLevel;
            }

            Level.LoadCurrent();
        }

        public void WatchAdClick()
        {
            // Read now because the callbacks run after the ad scene has replaced this one.
            var level = Session.Instance.CurrentLevel.Value;
    
            // Registered before the ad scene loads; a finished ad adds a time bonus for this
            // level, saves the profile and shows the success panel.
            AdPlayer.Watched = () => 
                {
                    Tracking.AdFinished(level);
                    Profile.Instance.LevelTimeBonuses[level]++;
                    Profile.Instance.Save();
                    ShowTimeHandicapSuccess();
                };
            // A skipped or failed ad grants nothing and returns to the fail panel.
            AdPlayer.SkippedOrFailed = () =>
                {
                    Tracking.AdFailed(level);
                    ShowTimeHandicapFail();
                };
            
            Tracking.AdStarted(level);
            SceneManager.LoadScene("AdPlayer");
        }

        public void CatClick()
        {
            AudioPlayer.Purr();
        }

        public void LevelSubsequentPassClick()
        {
            ShowLevelSubsequentPass();
        }
    }
}
