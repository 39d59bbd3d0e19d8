/*
 * Loads key/value text pairs from a JSON TextAsset in Resources into a dictionary on a persisted
 * LocalizationManager, and returns values by key with a fallback string for unknown keys.
 * LoadLocalizedText must run before GetLocalizedValue, because only it creates the dictionary, and
 * GetIsReady reports whether a load has succeeded.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

//data from file must have this data structure!
[System.Serializable]
public class LocalizationData
{
    public LocalizationItem[] items;
}

[System.Serializable]
public class LocalizationItem
{
    public string key;
    public string value;        
}

public class LocalizationManager : MonoBehaviour
{
    public static LocalizationManager instance;
    private Dictionary<string, string> localizedText;
    private string missingTextString = "Localized text not found";
    private bool isReady;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject);
    }

    public void LoadLocalizedText(string fileName)
    {
        // Each call replaces the earlier table. If the asset is missing, the table stays empty and
        // every lookup returns the fallback.
        localizedText = new Dictionary<string, string>();
        var textAsset = Resources.Load(fileName) as TextAsset;
        if (textAsset != null)
        {
            var loadedData = JsonUtility.FromJson<LocalizationData>(textAsset.ToString());

            for (int i = 0; i < loadedData.items.Length; i++)
            {
                // Dictionary.Add throws on a repeated key, so each key must be unique in the file.
                localizedText.Add(loadedData.items[i].key, loadedData.items[i].value);
            }

            Debug.Log("Data loaded, dictionary contains: " + localizedText.Count + " entries");
            isReady = true;
        }
        else
        {
            Debug.LogError("Cannot find file!");
        }
    }

    public string GetLocalizedValue(string key)
    {
        var result = missingTextString;
        if (localizedText.ContainsKey(key))
            result = localizedText[key];

        return result;
    }

    public bool GetIsReady()
    {
        return isReady;
    }
}
