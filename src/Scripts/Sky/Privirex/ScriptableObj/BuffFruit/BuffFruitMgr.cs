/*
 * Scene singleton that clones two hidden template BuffFruit objects, one for the own team and one
 * for the enemy, into UI entries keyed by object id. It also dispatches EVENT_BUFFTIP ahead of
 * each configured refresh time. Awake sets the instance and hides the templates, Start subscribes
 * PlayFixedUpdate to the fixed-tick event, and OnDestroy unsubscribes and clears the instance, so
 * GetInstance returns null outside that span.
 */
using System.Collections.Generic;
using UnityEngine;
using QFramework;
using UniEventDispatcher;

namespace Sky.Privirex
{
    public class BuffFruitMgr : MonoBehaviour {

        private static BuffFruitMgr instance = null;

        public BuffFruit myBuffFruit;
        public BuffFruit enemyBuffFruit;

        /// <summary>
        /// The tip fires this many milliseconds (30 s) before each refresh time.
        /// </summary>
        const int constDiffRefreshTimeMS = 30000;

        Dictionary<int, BuffFruit> dicBuffFruit = new Dictionary<int, BuffFruit>();

        public static BuffFruitMgr GetInstance() 
        {
            return instance;
        }

        void Awake() 
        {
            instance = this;                        
            myBuffFruit.gameObject.SetActive(false);
            enemyBuffFruit.gameObject.SetActive(false);
        }

        void OnDestroy() 
        {
            instance = null;  
            NotificationCenter.GetInstance().RemoveEventListener(GameEvent.PLAYFIXEDUPDATA.ToString(), PlayFixedUpdate);
        }

        void Start () 
        {
            NotificationCenter.GetInstance().AddEventListener(GameEvent.PLAYFIXEDUPDATA.ToString(), PlayFixedUpdate);
        }

        void PlayFixedUpdate(Notification obj) 
        {
            long curTime = gameManager.GetInstance().GameFixedTime - gameManager.GetInstance().gameStartTime;
            for (int i = 0; i < RuntimeGameData.BuffFruitRefresh.Count; i++) 
            {
                // The entry is scaled by 1000, integer-divided by NetFrameRate and multiplied
                // back, which rounds it down to a multiple of NetFrameRate; then 30000 is
                // subtracted. Example: entry 90 with NetFrameRate 66 gives 90000 / 66 = 1363,
                // times 66 = 89958, minus 30000 = 59958.
                long checkTime = RuntimeGameData.BuffFruitRefresh[i] * 1000 / RuntimeGameData.NetFrameRate * RuntimeGameData.NetFrameRate - constDiffRefreshTimeMS;  

                // Exact equality, so the tip fires only on a tick landing on checkTime; the break
                // limits it to one dispatch per tick.
                if (curTime == checkTime)
                {
                    NotificationCenter.GetInstance().DispatchEvent("EVENT_BUFFTIP", 0);
                    break;
                }
            }       
        }
	
        void Update () 
        {
	
        }

        public void CreatBuffFruit(int objId, int listId, int propId, bool isMainTeam) 
        {
            GameObject obj;

            if (isMainTeam)
            {
                // The clone is parented next to the template, so it starts from the template's
                // layout position.
                obj = GameObject.Instantiate(myBuffFruit.gameObject, myBuffFruit.transform.parent);
            }
            else
            {
                obj = GameObject.Instantiate(enemyBuffFruit.gameObject, enemyBuffFruit.transform.parent);
            }

            obj.GetComponentInChildren<UISprite>(true).spriteName = "fruit";

            // Each listId step moves the clone 189 units down; listId 1 keeps the template's y,
            // and listId 3 is 378 lower.
            obj.transform.localPosition = new Vector3(obj.transform.localPosition.x, obj.transform.localPosition.y - ((listId - 1) * 189), obj.transform.localPosition.z);     

            obj.SetActive(true);

            int buffFruitId = objId;

            // An earlier entry with the same id is passed to DestroyObject and dropped from the
            // map, so the new clone replaces it.
            if (dicBuffFruit.ContainsKey(buffFruitId))
            {
                GameObject.DestroyObject(dicBuffFruit[buffFruitId]);
                dicBuffFruit.Remove(buffFruitId);
            }

            obj.GetComponent<BuffFruit>().PropId = propId;

            dicBuffFruit.Add(buffFruitId, obj.GetComponent<BuffFruit>());
        }

        public void RemoveBuffFruit(int objId) 
        {
            int buffFruitId = objId;

            // Only forgets the entry; nothing here destroys the object.
            if (dicBuffFruit.ContainsKey(buffFruitId))
            {
                dicBuffFruit.Remove(buffFruitId);
            }
        }

        /// <summary>
        /// Returns null for an unknown id.
        /// </summary>
        public BuffFruit FindBuffFruit(int objId) 
        {
            int buffFruitId = objId;

            if (dicBuffFruit.ContainsKey(buffFruitId))
            {
               return dicBuffFruit[buffFruitId];
            }

            return null;
        }
    }
}
