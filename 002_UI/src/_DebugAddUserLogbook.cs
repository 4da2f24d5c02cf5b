/*
 * Inspector trigger: builds logbook data for id and gives it a Uid equal to the current logbook
 * count, so 3 entries give Uid 3. It then adds the data.
 */
using UnityEngine;

public class _DebugAddUserLogbook : MonoBehaviour {

    public int id;
    public bool AddData;

    void Update()
    {
        if (!AddData)
        { 
            return;
        }
        Data.Logbook newdata = Data.Logbook.GenerateDataWithSchemaData(id);
        newdata.Schemadata.Uid = (uint)UserDataManager.Instance.LogbookDatas.Count;
        UserDataManager.Instance.AddLogbook(newdata.Schemadata);
        AddData = false;
    }
}
