/*
 * Tracks tug-of-war groups of sheep on five lanes and shows each lane's weight standoff in the UI.
 * sheepCtrl keeps a list of groups for each lane from 1 to 5. In each group the player's sheep sit
 * toward the front and enemy sheep toward the back. Collisions merge sheep into groups through
 * getSpeedByAddSheep, removals split or shrink groups through RemoveSheep, and each change reruns
 * getListSpeed to set every member's nowSpeed. sheepCtrl.Init must run before any lane lookup.
 * Each frame sheepBase takes one combat group per lane from sheepCtrl and places a label pair
 * where the two sides meet, and it also turns per-type stats loaded from JSON into sheepInfo
 * objects.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Sky.Privirex
{
    public class sheepBase : MonoBehaviour
    {
        /// <summary>
        /// Cached by GetInstance; Start resets it to null, so the next GetInstance call searches
        /// the scene again.
        /// </summary>
        private static sheepBase instance = null;

        /// <summary>
        /// Update indexes these three arrays by lane minus one, so each needs at least five
        /// entries; the left labels show the player's side weight and the right ones the enemy's.
        /// </summary>
        public UILabel[] vsLabelsLeft;
        public UILabel[] vsLabelsRight;
        public GameObject[] vsLabels;
        /// <summary>
        /// Read once in Start through sheepInit; getSheepInfo indexes the loaded dictionary, so
        /// calling it before Start throws on the null field.
        /// </summary>
        string path = "sheepInfo.json";

        // Json解析类
        private Dictionary<string, object> sheepJson = null;

        /// <summary>
        /// Returns the cached component or finds the first active one in the scene; when none
        /// exists it logs an error and returns null.
        /// </summary>
        public static sheepBase GetInstance()
        {
            if (!instance)
            {
                instance = FindObjectOfType(typeof(sheepBase)) as sheepBase;

                if (!instance)
                {
                    Debuger.LogError("There needs to be one active gameManager script on a GameObject in your scene");
                }
            }
            return instance;
        }

        void StartLoad()
        {
            sheepInit(path);
           
        }

        /// <summary>
        /// Builds a new sheepInfo for types 1 to 5 from the JSON entry named "sheep" plus the type
        /// number, so type 3 reads "sheep3"; any other type gives null. Convert.ToInt32 rounds a
        /// fractional JSON number rather than truncating it, and the owner side is left unset.
        /// </summary>
        public sheepInfo getSheepInfo(int sheepType)
        {
            if (sheepType > 5 || sheepType < 1)
            {
                return null;
            }
            Dictionary<string, object> tmpJson = sheepJson["sheep" + sheepType] as Dictionary<string, object>;
            Dictionary<string, object> json = tmpJson;
            int kg = Convert.ToInt32(json["kg"]);
            int velocity = Convert.ToInt32(json["velocity"]);
            int score = Convert.ToInt32(json["score"]);
            sheepInfo info = new sheepInfo(kg, velocity, score);
            return info;
        }

        void sheepInit(string jsonName)
        {
            sheepJson = GameUtil.getJson(jsonName);
        }

        /// <summary>
        /// Logs the stats of types 1 up to the number of JSON entries, calling getSheepInfo once
        /// per field.
        /// </summary>
        void LogSheepInfo()
        {
            for (int i = 1; i < (sheepJson.Count + 1); i++)
            {
                Debuger.LogWarning("sheep" + i + "+ kg = " + getSheepInfo(i).kg);
                Debuger.LogWarning("sheep" + i + "+ velocity = " + getSheepInfo(i).velocity);
                Debuger.LogWarning("sheep" + i + "+ score = " + getSheepInfo(i).score);
            }
        }

        /// <summary>
        /// Clears the cached instance before loading so GetInstance looks the component up again.
        /// </summary>
        void Start()
        {
            instance = null;
            StartLoad();
        }
        
        /// <summary>
        /// For each of the five lanes, this shows the lane's combat weights and centres its label
        /// between the two sheep in contact; lanes without a combat group hide their label.
        /// Example: contact sheep at x 2 and x 6 put the label at x 4, keeping its y and z. Weights
        /// are cast to int, so 12.9 shows as 12.
        /// </summary>
        void Update()
        {
            CombatListSheepInfo[] info = sheepCtrl.GetAllCombatListInfo();
            for (int i = 0; i < info.Length; i++)
            {

                if (info[i] != null)
                {
                    vsLabelsLeft[i].text = "" + (int)info[i].ownerKg;
                    vsLabelsRight[i].text = "" + (int)info[i].enemyKg;

                    Vector3 vsPos = vsLabels[i].transform.position;
                    vsPos.x = (info[i].ownerContactSheep.transform.position.x + info[i].enemyContactSheep.transform.position.x) / 2;
                    vsLabels[i].transform.position = vsPos;
                }
                // Runs for every lane, including null ones, so a lane that stops fighting hides
                // its label on the next frame.
                vsLabels[i].gameObject.SetActive(!(info[i] == null));

            }
        }
    }

    /// <summary>
    /// Static, so all lane state is shared across the game; Init prepares it and Clean drops it.
    /// </summary>
    public static class sheepCtrl
    {

        /// <summary>
        /// Maps a lane id (1 to 5 after Init) to that lane's groups, and each group keeps player
        /// sheep at lower indices and enemy sheep at higher ones, as getSpeedByAddSheep inserts
        /// them. Lookups use the indexer, so a lane id missing from the map throws
        /// KeyNotFoundException.
        /// </summary>
        private static Dictionary<int, List<List<sheep>>> all_sheepList = new Dictionary<int, List<List<sheep>>>();

        /// <summary>
        /// Its value, 140, equals the speed cleanList gives a sheep left alone after its group
        /// breaks up.
        /// </summary>
        private const int sheepRunSpeed = 140;

        /// <summary>
        /// Debug dump of every sheep in lanes 1 to 5 with its side, id, local x and group index; it
        /// indexes the lanes directly, so Init must have run.
        /// </summary>
        private static void showSheep()
        {
            Debuger.LogError("showSheep start");
            for (int line = 1; line < 6; line++)
            {
                for (int i = 0; i < all_sheepList[line].Count; i++)
                {
                    List<sheep> col = all_sheepList[line][i];
                    for (int j = 0; j < col.Count; j++)
                    {
                        Debuger.Log(((col[j]._sheepinfo.Owenr == sheepOwner.MySheep) ? "black " : "write ") + string.Format("LineId = {0},SheepId = {1},SheepPosX = {2},ListId = {3}", line, col[j].Id, col[j].transform.localPosition.x, i));
                    }
                }
            }
        }

        /// <summary>
        /// Reruns getListSpeed on every group of every lane and discards the returned speeds; only
        /// the nowSpeed values it writes matter here.
        /// </summary>
        public static void RefreshListSpeed()
        {
            foreach (KeyValuePair<int, List<List<sheep>>> line in all_sheepList)
            {
                List<List<sheep>> tempLine = line.Value;
                if (tempLine != null)
                {
                    for (int i = 0; i < tempLine.Count; i++)
                    {
                        getListSpeed(tempLine[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Sets nowSpeed on each member of a group from a weight contest and returns the winning
        /// side's speed, which is never negative. Weights add AddWeight buffs; speeds add AddSpeed
        /// buffs and double under WIND. The heavier side moves at its summed speed times the weight
        /// difference over the total weight, divided by its own count. Example: player sheep of 30
        /// and 20 kg with speeds 10 and 10 against one 30 kg enemy give 20 × 20 / 80 / 2 = 2.5.
        /// Equal weights give 0.
        /// </summary>
        public static float getListSpeed(List<sheep> listSheep)
        {
            float returnSpeed = 0;
            bool isOwnerMySheep = false;
            if (listSheep != null)
            {
                //计算每个方向的重量速度
                float OwenrKg = 0;
                float OwenrKg_e = 0;

                float OwenrSpeed = 0;
                float OwenrSpeed_e = 0;

                float OwenrCount = 0;
                float OwenrCount_e = 0;
                foreach (sheep _sheep in listSheep)
                {
                    sheepInfo info = _sheep._sheepinfo;
                    //buff
                    int addvelocity = 0;
                    int addKg = 0;
                    // Buffs of the same type stack by summing Attr_add.
                    List<Buff> temp = _sheep.buff.Buff.FindAll(c => (c.Type == BUFFType.AddSpeed));
                    for (int i = 0; i < temp.Count; i++)
                    {
                        addvelocity += temp[i].Attr_add;
                    }

                    temp = _sheep.buff.Buff.FindAll(c => (c.Type == BUFFType.AddWeight));
                    for (int i = 0; i < temp.Count; i++)
                    {
                        addKg += temp[i].Attr_add;
                    }

                    if (info.Owenr == sheepOwner.MySheep)
                    {
                        OwenrKg += info.kg + addKg;
                        OwenrSpeed += (info.velocity + addvelocity) * ((_sheep.buff.IsBuff(BUFFType.WIND)) ? 2 : 1);
                        OwenrCount++;
                    }
                    else if (info.Owenr == sheepOwner.EnemySheep)
                    {
                        OwenrKg_e += info.kg + addKg;
                        OwenrSpeed_e += (info.velocity + addvelocity) * ((_sheep.buff.IsBuff(BUFFType.WIND)) ? 2 : 1);
                        OwenrCount_e++;
                    }
                }

                Debuger.LogWarning("leftkg = " + OwenrKg);
                Debuger.LogWarning("rightkg = " + OwenrKg_e);
                Debuger.LogWarning("leftspeed = " + OwenrSpeed);
                Debuger.LogWarning("rightspeed = " + OwenrSpeed_e);


                // A one-sided group with positive weight also takes these branches, so its speed
                // becomes the average of its members' speeds, e.g. 10 and 14 give 12. A null or
                // empty group leaves returnSpeed at 0 and changes no sheep.
                if (OwenrKg > OwenrKg_e)
                {
                    returnSpeed = (OwenrSpeed * (OwenrKg - OwenrKg_e)) / (OwenrKg + OwenrKg_e) / OwenrCount;
                    isOwnerMySheep = true;
                }
                else if (OwenrKg == OwenrKg_e)
                {
                    returnSpeed = 0;
                }
                else
                {
                    returnSpeed = (OwenrSpeed_e * (OwenrKg_e - OwenrKg)) / (OwenrKg + OwenrKg_e) / OwenrCount_e;
                }
                // nowSpeed is positive for the winning side and negative for the losing side, so
                // in the 2.5 example the player sheep get +2.5 and the enemy −2.5. On a tie
                // isOwnerMySheep stays false, but both values are 0 anyway.
                foreach (sheep _sheep in listSheep)
                {
                    sheepInfo _sheepinfo = _sheep._sheepinfo;
                    if (_sheepinfo.Owenr == sheepOwner.MySheep)
                    {
                        _sheep.nowSpeed = (isOwnerMySheep) ? returnSpeed : returnSpeed * -1;
                    }
                    else if (_sheepinfo.Owenr == sheepOwner.EnemySheep)
                    {
                        _sheep.nowSpeed = (isOwnerMySheep) ? returnSpeed * -1 : returnSpeed * 1;
                    }
                }
            }
            //返回值

            return returnSpeed;
        }

        /// <summary>
        /// Collects the ids of one side's sheep by walking the group from its last index to its
        /// first, so the ids come out reversed. Example: [mine id1, mine id2, enemy id3] for
        /// MySheep gives [2, 1]. A null group gives an empty list.
        /// </summary>
        public static List<int> getList(List<sheep> listSheep, sheepOwner owner)
        {
            List<int> out_list = new List<int>();
            if (listSheep != null)
            {
                int length = listSheep.Count;
                while (length > 0)
                {
                    length--;
                    sheep _sheep = listSheep[length];
                    if (_sheep._sheepinfo.Owenr == owner)
                    {
                        out_list.Add(_sheep.Id);
                    }
                }
            }
            return out_list;
        }

        /// <summary>
        /// Returns the last sheep in that side's per-lane list on sheep, indexed by lane id minus
        /// one. It gives null when that list is empty or the side is neither MySheep nor
        /// EnemySheep.
        /// </summary>
        public static sheep getSheepEnd(int listSheepId, sheepOwner owner)
        {
            if (owner == sheepOwner.MySheep && sheep.myLineSheepList[listSheepId - 1].Count > 0)
            {
                return sheep.myLineSheepList[listSheepId - 1][sheep.myLineSheepList[listSheepId - 1].Count - 1];
            }
            else if (owner == sheepOwner.EnemySheep && sheep.enemyLineSheepList[listSheepId - 1].Count > 0)
            {
                return sheep.enemyLineSheepList[listSheepId - 1][sheep.enemyLineSheepList[listSheepId - 1].Count - 1];
            }
            return null;
        }

        /// <summary>
        /// Returns the group's outer sheep for a side, index 0 for MySheep and the last index for
        /// EnemySheep, provided that sheep belongs to the side. Groups of one or fewer, or an end
        /// held by the other side, give null.
        /// </summary>
        public static sheep getSheepEnd(List<sheep> listSheep, sheepOwner owner)
        {
            if (listSheep != null && listSheep.Count > 1)
            {
                if (owner == sheepOwner.MySheep && listSheep[0]._sheepinfo.Owenr == owner)
                {
                    return listSheep[0];
                }
                else if (owner == sheepOwner.EnemySheep && listSheep[listSheep.Count - 1]._sheepinfo.Owenr == owner)
                {
                    return listSheep[listSheep.Count - 1];
                }
            }
            return null;
        }

        /// <summary>
        /// Dissolves a group that has shrunk to one sheep: the survivor goes back to running speed
        /// 140, and the group is taken out of its lane and emptied. Groups of any other size are
        /// left alone.
        /// </summary>
        static void cleanList(List<sheep> listSheep)
        {
            if (listSheep.Count == 1)
            {
                listSheep[0].nowSpeed = 140;
                // When the group was never added to the lane, as with a one-sheep split piece in
                // RemoveSheep, Remove finds nothing and only the speed reset and clearing take
                // effect.
                all_sheepList[listSheep[0].ListId].Remove(listSheep);
                listSheep.Clear();
            }
        }

        /// <summary>
        /// Returns the first group in the sheep's lane that holds it, or null when the sheep is in
        /// no group.
        /// </summary>
        public static List<sheep> GetListWithSheep(sheep temp)
        {
            return all_sheepList[temp.ListId].Find(c => c.Contains(temp));
        }

        static bool isSheepInList(sheep temp)
        {
            return !(all_sheepList[temp.ListId].Find(c => c.Contains(temp)) == null);
        }

        /// <summary>
        /// Splits a group around a sheep into the members before it and the members after it; e.g.
        /// [a, b, X, c] gives left [a, b] and right [c]. Both outputs are always new lists. They
        /// are empty when it returns false, which happens when the sheep is absent or the group has
        /// only one member.
        /// </summary>
        static bool cleanList(sheep sheep, List<sheep> listSheep, out List<sheep> listOutLeft, out List<sheep> listOutRight)
        {
            listOutLeft = new List<sheep>();
            listOutRight = new List<sheep>();

            if (listSheep.Contains(sheep) && listSheep.Count > 1)
            {
                for (int i = 0; i < listSheep.Count; i++)
                {
                    if (i < listSheep.IndexOf(sheep))
                    {
                        listOutLeft.Add(listSheep[i]);
                    }
                    else if (i > listSheep.IndexOf(sheep))
                    {
                        listOutRight.Add(listSheep[i]);
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Takes a sheep out of its group and destroys it, returning false when it is in no group.
        /// A sheep at either end is simply removed. A sheep in the middle splits the group into up
        /// to two new groups placed where the old one was. showSheep runs on every path.
        /// </summary>
        public static bool RemoveSheep(sheep sheep)
        {
            List<sheep> listSheep = all_sheepList[sheep.ListId].Find(c => c.Contains(sheep));
            if (listSheep != null)
            {
                if (sheep == listSheep[0] || sheep == listSheep[listSheep.Count - 1])
                {
                    if (listSheep.Remove(sheep))
                    {
                        // cleanList runs before getListSpeed so that, if one sheep remains, the
                        // group is already cleared. getListSpeed then sees an empty list, and the
                        // survivor keeps speed 140 instead of its own velocity.
                        cleanList(listSheep);
                        sheep.SheepDestroy(true);
                        getListSpeed(listSheep);
                        showSheep();
                        return true;
                    }
                }
                else
                {
                    List<sheep> listOutLeft;
                    List<sheep> listOutRight;
                    if (cleanList(sheep, listSheep, out listOutLeft, out listOutRight))
                    {
                        // Pieces of two or more become new groups; a piece of one is left to
                        // cleanList below, which only resets that sheep to speed 140.
                        if (listOutLeft.Count > 1)
                        {
                            all_sheepList[sheep.ListId].Insert(all_sheepList[sheep.ListId].IndexOf(listSheep), listOutLeft);// 在插入点前面的位置
                            getListSpeed(listOutLeft);
                        }
                        if (listOutRight.Count > 1)
                        {
                            // IndexOf is taken after the left insertion, so the right piece lands
                            // directly after the old group; once the old group is removed, both
                            // pieces sit in its place in order.
                            all_sheepList[sheep.ListId].Insert(all_sheepList[sheep.ListId].IndexOf(listSheep) + 1, listOutRight);   // 在插入点后面的位置
                            getListSpeed(listOutRight);
                        }
                        cleanList(listOutLeft);
                        cleanList(listOutRight);
                        // The old list is detached from the lane before the removed sheep is taken
                        // out of it.
                        all_sheepList[sheep.ListId].Remove(listSheep);
                        if (listSheep.Remove(sheep))
                        {
                            sheep.SheepDestroy(true);
                            showSheep();
                            return true;
                        }
                    }
                    else
                    {
                        if (listSheep.Remove(sheep))
                        {
                            cleanList(listSheep);
                            sheep.SheepDestroy(true);
                            getListSpeed(listSheep);
                            showSheep();
                            return true;
                        }
                    }
                }
            }
            showSheep();
            return false;
        }

        /// <summary>
        /// Handles two sheep meeting and returns false only when their lanes differ. If neither is
        /// grouped they form a new group; if one is, the other joins its group, enemies at the end
        /// and player sheep at the front. If both are in different groups, the group of the sheep
        /// with the smaller local x absorbs the other's members and the other group leaves the
        /// lane. Every changed group gets its speeds recomputed.
        /// </summary>
        public static bool getSpeedByAddSheep(sheep _sheep, sheep tag)
        {
            // Both lookups run before the lane check, so each sheep's ListId must already be a
            // lane in the map.
            bool bListLeft = isSheepInList(_sheep);
            bool bListRight = isSheepInList(tag);

            if (_sheep.ListId != tag.ListId)
            {
                return false;
            }
            if (!bListLeft && !bListRight)
            {
                List<sheep> temp_listSheep = new List<sheep>();
                sheepInfo info = _sheep._sheepinfo;
                // Sheep of opposite sides are ordered player first and enemy second, whatever
                // their positions; sheep of the same side are ordered by local x, smaller first.
                if (_sheep._sheepinfo.Owenr != tag._sheepinfo.Owenr)
                {
                    if (info.Owenr == sheepOwner.EnemySheep)
                    {
                        temp_listSheep.Add(_sheep);
                    }
                    else if (info.Owenr == sheepOwner.MySheep)
                    {
                        temp_listSheep.Insert(0, _sheep);
                    }

                    info = tag._sheepinfo;
                    if (info.Owenr == sheepOwner.EnemySheep)
                    {
                        temp_listSheep.Add(tag);
                    }
                    else if (info.Owenr == sheepOwner.MySheep)
                    {
                        temp_listSheep.Insert(0, tag);
                    }
                }
                else
                {
                    temp_listSheep.Add(_sheep);
                    if (_sheep.transform.localPosition.x > tag.transform.localPosition.x)
                    {
                        temp_listSheep.Insert(0, tag);
                    }
                    else
                    {
                        temp_listSheep.Add(tag);
                    }
                }
                getListSpeed(temp_listSheep);
                all_sheepList[_sheep.ListId].Add(temp_listSheep);
            }
            else if (bListLeft && !bListRight)
            {
                List<sheep> temp_listSheep = GetListWithSheep(_sheep);
                sheepInfo info = tag._sheepinfo;
                if (info.Owenr == sheepOwner.EnemySheep)
                {
                    temp_listSheep.Add(tag);
                }
                else if (info.Owenr == sheepOwner.MySheep)
                {
                    temp_listSheep.Insert(0, tag);
                }
                // In guide levels the whole group is reordered by local x, smaller first;
                // List.Sort is not stable, so sheep at equal x may swap.
                if (Guide.bGuideLevel)
                {
                    temp_listSheep.Sort((left, right) =>
                    {
                        if (left.transform.localPosition.x > right.transform.localPosition.x)
                        {
                            return 1;
                        }
                        else if (left.transform.localPosition.x < right.transform.localPosition.x)
                        {
                            return -1;
                        }
                        else
                        {
                            return 0;
                        }
                    });
                }
                getListSpeed(temp_listSheep);
            }
            else if (!bListLeft && bListRight)
            {
                List<sheep> temp_listSheep = GetListWithSheep(tag);
                sheepInfo info = _sheep._sheepinfo;
                if (info.Owenr == sheepOwner.EnemySheep)
                {
                    temp_listSheep.Add(_sheep);
                }
                else if (info.Owenr == sheepOwner.MySheep)
                {
                    temp_listSheep.Insert(0, _sheep);
                }
                if (Guide.bGuideLevel)
                {
                    temp_listSheep.Sort((left, right) =>
                    {
                        if (left.transform.localPosition.x > right.transform.localPosition.x)
                        {
                            return 1;
                        }
                        else if (left.transform.localPosition.x < right.transform.localPosition.x)
                        {
                            return -1;
                        }
                        else
                        {
                            return 0;
                        }
                    });
                }
                getListSpeed(temp_listSheep);
            }
            else if (bListLeft && bListRight)
            {
                List<sheep> _list1 = GetListWithSheep(_sheep);
                List<sheep> _list2 = GetListWithSheep(tag);

                // Sheep already in the same group are already touching, so nothing changes.
                if (_list2 != _list1)
                {
                    if (_sheep.transform.localPosition.x < tag.transform.localPosition.x)
                    {
                        _list1.AddRange(_list2);
                        getListSpeed(_list1);
                        all_sheepList[_sheep.ListId].Remove(_list2);
                    }
                    else if (_sheep.transform.localPosition.x > tag.transform.localPosition.x)
                    {
                        _list2.AddRange(_list1);
                        getListSpeed(_list2);
                        all_sheepList[_sheep.ListId].Remove(_list1);
                    }
                    else
                    {
                        // With equal x neither group can be chosen, so both stay separate and only
                        // an error is logged.
                        Debuger.LogError("error: 碰撞羊x坐标相同");
                    }
                }
            }
            showSheep();
            return true;
        }

        /// <summary>
        /// Tells whether a sheep is at the contact point. A group of one counts, an enemy sheep
        /// counts when the sheep before it is a player sheep, and a player sheep counts when the
        /// sheep after it is an enemy. Example: in [M1, M2, E1, E2] only M2 and E1 are heads.
        /// Ungrouped sheep give false.
        /// </summary>
        public static bool IsSheepHead(sheep _sheep)
        {
            bool result = false;
            List<sheep> _temp = GetListWithSheep(_sheep);
            if (_temp != null)
            {
                if (_temp.Count == 1)
                {
                    result = true;
                }
                else if (_sheep._sheepinfo.Owenr == sheepOwner.EnemySheep)
                {
                    int _index = _temp.IndexOf(_sheep);
                    if (_index == -1)
                    {
                        result = false;
                    }
                    else if ((_index - 1) < 0)
                    {
                        result = false;
                    }
                    else
                    {
                        sheep _s = null;
                        _s = _temp[_index - 1];
                        if (_s._sheepinfo.Owenr == sheepOwner.MySheep)
                        {
                            result = true;
                        }
                    }
                }
                else if (_sheep._sheepinfo.Owenr == sheepOwner.MySheep)
                {
                    int _index = _temp.IndexOf(_sheep);
                    if (_index == -1)
                    {
                        result = false;
                    }
                    else if ((_index + 1) >= _temp.Count)
                    {
                        result = false;
                    }
                    else
                    {
                        sheep _s = null;
                        _s = _temp[_index + 1];
                        if (_s._sheepinfo.Owenr == sheepOwner.EnemySheep)
                        {
                            result = true;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Summarizes a group: weights and counts per side, taken from each sheep's own kg member
        /// rather than _sheepinfo.kg, and the pair of neighbours where the side changes, with the
        /// player sheep stored as ownerContactSheep. If the side changes more than once, the last
        /// change wins. A null or empty group gives null.
        /// </summary>
        public static CombatListSheepInfo GetCombatListInfo(List<sheep> listSheep)
        {
            CombatListSheepInfo info = null;
            if (listSheep != null)
            {
                if (listSheep.Count > 0)
                {
                    info = new CombatListSheepInfo();
                    sheep tempSheep = listSheep[0];
                    for (int i = 0; i < listSheep.Count; i++)
                    {
                        sheepInfo tempInfo = listSheep[i]._sheepinfo;
                        if (tempInfo.Owenr == sheepOwner.MySheep)
                        {
                            info.ownerKg += listSheep[i].kg;
                            info.ownerCount++;
                        }
                        else if(tempInfo.Owenr == sheepOwner.EnemySheep)
                        {
                            info.enemyKg += listSheep[i].kg;
                            info.enemyCount++;
                        }
                        // tempSheep trails one step behind, so each iteration compares a sheep
                        // with its left neighbour; the first iteration compares index 0 with
                        // itself.
                        if (tempSheep._sheepinfo.Owenr != tempInfo.Owenr)
                        {

                            if (tempSheep._sheepinfo.Owenr == sheepOwner.MySheep)
                            {
                                info.ownerContactSheep = tempSheep;
                                info.enemyContactSheep = listSheep[i];
                            }
                            else
                            {
                                info.ownerContactSheep = listSheep[i];
                                info.enemyContactSheep = tempSheep;
                            }
                        }
                        tempSheep = listSheep[i];
                    }
                }
            }
            return info;
            
        }

        /// <summary>
        /// Returns five slots, where slot i-1 holds lane i's combat summary or null. If a lane has
        /// several groups passing IsCombatList, the last one in lane order is kept.
        /// </summary>
        public static CombatListSheepInfo[] GetAllCombatListInfo()
        {
            CombatListSheepInfo[] result = new CombatListSheepInfo[5];
            for (int i = 1; i <= 5; i++)
            {
                if (all_sheepList.ContainsKey(i))
                {
                    for (int j = 0; j < all_sheepList[i].Count; j++)
                    {
                        CombatListSheepInfo info = GetCombatListInfo(all_sheepList[i][j]);
                        if (info != null && info.IsCombatList)
                        {
                            result[i-1] = info;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the map with an empty group list for each lane from 1 to 5; every lookup by
        /// lane depends on this.
        /// </summary>
        public static void Init()
        {
            Clean();
            for (int i = 1; i < 6; i++)
            {
                all_sheepList.Add(i, new List<List<sheep>>());
            }
        }

        /// <summary>
        /// After Clean alone, any lane lookup throws until Init runs again.
        /// </summary>
        public static void Clean()
        {
           
            all_sheepList.Clear();
        }

    }
}
