/*
 * Holds one guessing match: teams, times, return values, handicap and over-under lines, results
 * and score. Every numeric-looking value besides the ID is stored as text, so callers must parse
 * it before doing arithmetic.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>竞猜比赛（ZL_GuessGame）；IsOver：0未发布，1已发布，2结果公布或取消，3投注结束未公布结果</summary>
    public class M_GuessGame
    {
        public M_GuessGame()
        {
            matchType = "";
            firstTeam = "";
            secondTeam = "";
            firstReturn = "";
            secondReturn = "";
            bigPReturn = "";
            sPReturn = "";
            concedePoints = "";
            bsPoints = "";
            concedeResult = "";
            bsResult = "";
            score = "";
            // IsOver is text too and starts as "0", so a new match is in the unpublished state
            // rather than empty.
            IsOver = "0";
        }

        public int ID { get; set; }
        /// <summary>分类ID</summary>
        public string matchType { get; set; }
        /// <summary>
        /// matchTime and OverTime have no default and stay DateTime.MinValue until set.
        /// </summary>
        public DateTime matchTime { get; set; }
        /// <summary>投注截止时间</summary>
        public DateTime OverTime { get; set; }
        public string firstTeam { get; set; }
        public string secondTeam { get; set; }
        public string firstReturn { get; set; }
        public string secondReturn { get; set; }
        public string bigPReturn { get; set; }
        public string sPReturn { get; set; }
        public string concedePoints { get; set; }
        public string bsPoints { get; set; }
        public string concedeResult { get; set; }
        public string bsResult { get; set; }
        public string score { get; set; }
        public string IsOver { get; set; }
    }
}
