/*
 * Spawns floating damage and heal numbers for two teams and keeps each team's score and health bar
 * in step. AddScore places a label near a world position, updates score[teamId] and starts
 * DropScore, which bounces the label along a parabola before fading it out. RefreshScore then
 * clamps the score and redraws the bar and label at the other index. Awake must run first, since
 * it sizes score, sets Instance and measures the span BloodLost uses.
 */
using UnityEngine;
using System.Collections;
using System;

namespace Sky.Privirex
{
    public class ScoreEffHandler : MonoBehaviour
    {
        public static ScoreEffHandler Instance;

        public float Speed_x;
        public float Speed_y;
        public float g;

        [HideInInspector]
        public int[] score;

        public GameObject score_seed;

        public GameObject comboScoreSeed;

        public UISprite[] teamGrass;

        public UILabel[] lblBlood;

        private float yDsistance;
        private Vector3 standLeft;
        private Vector3 standRight;

        /// <summary>
        /// These are defaults only, and serialized inspector values replace them.
        /// </summary>
        public ScoreEffHandler()
        {
            Speed_x = 5;
            Speed_y = 60;
            g = 350;
        }

        private void Awake()
        {
            // One score slot per health bar, so valid team ids are the indices of teamGrass.
            score = new int[teamGrass.Length];
            Instance = this;
            lblBlood[0].text = gameManager.myMaxScore + "";
            lblBlood[1].text = gameManager.enemyMaxScore + "";

            // Outside the guide level, room types 900 to 902 start with preset fills, labels and
            // scores. Other types keep the max-score labels set above.
            if (!Guide.bGuideLevel)
            {
                switch (RuntimeGameData.Room.roomType)
                {
                    case 900:
                        teamGrass[1].fillAmount = 0.92156863f;
                        lblBlood[1].text = 235 + "";
                        score[0] = 20;
                        break;
                    case 901:
                        teamGrass[1].fillAmount = 0.6862745f;
                        lblBlood[1].text = 175 + "";
                        teamGrass[0].fillAmount = 0.65882355f;
                        lblBlood[0].text = 168 + "";
                        score[1] = 87;
                        score[0] = 80;
                        break;
                    case 902:
                        teamGrass[1].fillAmount = 0.92156863f;
                        lblBlood[1].text = 235 + "";
                        score[0] = 20;
                        break;
                }
            }


            yDsistance = list.GetList(true, 1).goPoint.transform.position.y - list.GetList(true, 5).goPoint.transform.position.y;
            // The height between points 1 and 5, stretched by 1/0.8, is how far below the stand
            // point a label spawns when a bar is empty.
            yDsistance = yDsistance / 0.8f;
            standLeft = list.GetList(true, 1).goPoint.transform.position;
            standRight = list.GetList(false, 1).goPoint.transform.position;
        }

        /// <summary>
        /// 当血量减少
        /// </summary>
        /// <param name="score">分数</param>
        /// <param name="teamId">队伍ID</param>
        public void BloodLost(int score, int teamId)
        {
            bool isMe = teamId == 0;
            Vector3 stand = isMe ? standLeft : standRight;

            // With fillAmount 0.75, the spawn point is a quarter of yDsistance below the stand
            // point.
            Vector3 worldPos = new Vector3(stand.x, stand.y - yDsistance * (1 - teamGrass[teamId].fillAmount), stand.z);
            int direct = isMe ? 1 : 0;
            AddScore(score, worldPos, direct, 1);
        }

        /// <summary>
        /// isAdd shows a plus sign and lowers the score, otherwise a minus sign raises it. The font
        /// grows 2 points per doubleHit, and combo labels sit higher and further sideways.
        /// </summary>
        public void AddScore(int score, Vector3 worldPosition, int teamId, int doubleHit, int direct = 0, bool isCombo = false, bool isAdd = false)
        {
            GameObject scoreObj = null;
            if (isCombo)
            {
                scoreObj = Instantiate(comboScoreSeed, transform);
            }
            else
            {
                scoreObj = Instantiate(score_seed, transform);
            }

            Vector3 screenPos = transform.InverseTransformPoint(worldPosition);
            if (isCombo)
            {
                screenPos.y += 80;
                screenPos.x += direct * 180;
            }
            else
            {
                screenPos.y += 50;
                screenPos.x += direct * 150;
            }
            scoreObj.transform.localPosition = screenPos;

            UILabel lbl = scoreObj.GetComponent<UILabel>();
            lbl.fontSize += (doubleHit * 2);
            if (isAdd)
                lbl.text = "+" + score;
            else
                lbl.text = "-" + score;

            float offset = UnityEngine.Random.Range(20f, 30f);
            // The landing line is 20 to 30 units above the spawn height.
            float dropLine = scoreObj.transform.localPosition.y + offset;

            // For positive direct, speed is drawn from 10 to 15; for negative, from -15 to -10;
            // for zero, from -10 to 10. The result overwrites Speed_x on every call.
            float m = -10;
            float n = 10;
            if(direct < 0)
            {
                m = -15;
                n = -10;
            }
            else if (direct > 0)
            {
                m = 10;
                n = 15;
            }
            Speed_x = UnityEngine.Random.Range(m, n);

            TweenScale tScale = scoreObj.GetComponent<TweenScale>();
            tScale.ResetToBeginning();
            tScale.PlayForward();

            if (!scoreObj.activeSelf)
                scoreObj.SetActive(true);
            // A failure here, such as a team id outside score, is only logged, and the label stays
            // where it spawned.
            try
            {
                if (isAdd)
                {
                    this.score[teamId] -= score;
                }
                else
                {
                    this.score[teamId] += score;
                }
                StartCoroutine(DropScore(scoreObj, Speed_x, Speed_y, dropLine));


                RefreshScore(teamId);
            }
            catch (Exception e)
            {
                Debug.Log(" Center " + this.gameObject.activeSelf + e.Message);
            }

        }

        /// <summary>
        /// Each frame adds speed_x*t and speed_y*t - g*t²/2 to the running position, with t in real
        /// time since this bounce began, so timeScale has no effect. A new bounce starts only while
        /// the reduced speed_y stays at least half of Speed_y. With the defaults, 60 becomes 40 and
        /// bounces again, then about 26.7, below 30, so the label fades.
        /// </summary>
        IEnumerator DropScore(GameObject scoreObj, float speed_x, float speed_y, float line)
        {
            float beginT = Time.realtimeSinceStartup;
            float lastSpeed_y = speed_y;

            Vector3 startPos = scoreObj.transform.localPosition;
            while (true)
            {
                yield return new WaitForEndOfFrame();
                float time = Time.realtimeSinceStartup - beginT;
                if (lastSpeed_y < 0 && scoreObj.transform.localPosition.y <= line)
                {
                    speed_x = speed_x / 2;
                    speed_y = speed_y / 1.5f;
                    if (speed_y >= Speed_y / 2)
                        StartCoroutine(DropScore(scoreObj, speed_x, speed_y, line));
                    else
                    {
                        yield return new WaitForSecondsRealtime(0.1f);
                        AddScoreEnd(scoreObj);
                    }
                    break;
                }
                else
                {
                    Vector2 offset = Vector2.zero;
                    offset.x = speed_x * time;
                    lastSpeed_y = Speed_y - g * time;
                    offset.y = speed_y * time - g * time * time * 0.5f;

                    startPos.x += offset.x;
                    startPos.y += offset.y;
                    scoreObj.transform.localPosition = startPos;
                }
            }
        }

        private void FlyScore(GameObject scoreObj, int teamId, int score)
        {

        }

        private void AddScoreEnd(GameObject scoreObj)
        {
            TweenAlpha tween = scoreObj.GetComponent<TweenAlpha>();
            // Clearing first leaves the destroy callback as the only one when the fade ends.
            tween.onFinished.Clear();
            tween.onFinished.Add(new EventDelegate(() =>
            {
                Destroy(scoreObj);
            }));
            tween.ResetToBeginning();
            tween.PlayForward();
        }

        /// <summary>
        /// A team's score drives the opposite index's bar and label, measured against that index's
        /// max. The score is clamped to 0..MaxScore, so with MaxScore 100 and score 30 the bar
        /// fills to 0.7 and the label reads 70.
        /// </summary>
        private void RefreshScore(int teamId)
        {
            int ememyTeamInveseId;
            if (teamId == 0)
            {
                ememyTeamInveseId = 1;
            }
            else
            {
                ememyTeamInveseId = 0;
            }
            int MaxScore;
            switch (ememyTeamInveseId)
            {
                case 0:
                    MaxScore = gameManager.myMaxScore;
                    break;
                case 1:
                    MaxScore = gameManager.enemyMaxScore;
                    break;
                default:
                    MaxScore = gameManager.enemyMaxScore;
                    break;
            }
            SoundManager.Instance.playOneShotSound(SoundManager.SoundEnum.goal);
            score[teamId] = Math.Max(score[teamId], 0);
            score[teamId] = Math.Min(score[teamId], MaxScore);
            float persentage = ((MaxScore - score[teamId]) * 1.0f) / MaxScore;

            teamGrass[ememyTeamInveseId].fillAmount = persentage;
            lblBlood[ememyTeamInveseId].text = (MaxScore - score[teamId]) + "";

        }
    }
}
