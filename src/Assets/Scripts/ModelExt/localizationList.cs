/*
 * JsonUtility fills this from a JSON object holding a localization array of entries, each pairing
 * an integer id with its text.
 */
using System;
using UnityEngine;

[Serializable]
public class localizationList
{
    public localizationItem[] localization;
}
[Serializable]
public class localizationItem
{
    public int id;
    public string chn;

}
