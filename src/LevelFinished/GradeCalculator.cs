namespace LevelFinished
{
    /// <summary>
    /// Grades the time spent on the current level against that level's thresholds in
    /// Settings.LevelSettings, from 3 for the fastest down to 0.
    /// </summary>
    public static class GradeCalculator
    {
        /// <summary>
        /// Throws if no level is current.
        /// </summary>
        public static int CalculateForCurrent()
        {
            var level = Settings.Instance.LevelSettings[Session.Instance.CurrentLevel.Value - 1];
            var time = Session.Instance.CurrentLevelTime;

            if (time <= level.Grade3Time)
            {
                return 3;
            }
            if (time <= level.Grade2Time)
            {
                return 2;
            }
            if (time <= level.Grade1Time)
            {
                return 1;
            }
            return 0;
        }
    }
}
