/*
 * Reads and writes objects with BinaryFormatter from three sources: a file path on disk, the bytes
 * of a TextAsset, and a TextAsset loaded through Resources. TempFileLoad returns default(T) only
 * when the file does not exist, and any error from opening or deserializing reaches the caller.
 * TempRsourceLoad catches every exception, logs it and returns default(T). Save creates or
 * overwrites the target file and returns true once the object graph has been written.
 */
using System;
using System.IO;
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;

namespace Util
{
    public class BinaryFile
    {
        /// <summary>
        /// 로드대신 사용할때는 말단 립장에서 한번더 try catch 해줘야한다.
        /// </summary>
        public static T TempFileLoad<T>(string path)
        {
            Debug.Log("TFile-1" + path);
            // Create a new serializer with the type we're looking for.
            BinaryFormatter serializer = new BinaryFormatter();
            if (serializer == null)
                return default(T);

            Debug.Log("TFile-2" + path);

            // Open the file for reading or return null if it doesn't exists.
            if (!File.Exists(path))
                return default(T);

            Debug.Log("TFile-3" + path);
            // FileMode.Open throws if the file has been removed or is locked by the time it is
            // opened.
            FileStream file = File.Open(path, FileMode.Open);
            if (file == null)
            {
                Debug.LogWarning("Could not create stream: " + path);
                return default(T);
            }

            Debug.Log("TFile-4" + path);

            object obj;
            try
            {
                // The finally block closes the stream whether Deserialize succeeds or throws, so a
                // failed read does not leave the file handle open.
                obj = serializer.Deserialize(file);
            }
            finally
            {
                file.Close();
            }

            Debug.Log("TFile-5" + path);
            // The cast throws InvalidCastException when the root object stored in the file is not
            // a T.
            return (T)obj;
        }

        /// <summary>
        /// Saves the specified object to the file system.
        /// </summary>
        static public bool Save(string Pathname, object InObj)
        {
            // Create a new serializer with the type we're looking for.
            BinaryFormatter serializer = new BinaryFormatter();
            if (serializer == null)
            {
                Debug.LogError("Could not create Serializer: " + InObj.GetType());
                return false;
            }

            // Create a write stream to disk.
            FileStream file = File.Create(Pathname);
            if (file == null)
            {
                Debug.LogError("Could not create stream: " + Pathname);
                return false;
            }

            // Write out this data.
            serializer.Serialize(file, InObj);
            // File.Create has already replaced any existing file at Pathname, so after Serialize
            // returns the file holds only this object's data.
            file.Close();
            return true;
        }

        /// <summary>
        /// Makes an object out of the specified text asset.
        /// </summary>
        static public object Deserialize(TextAsset textAsset)
        {
            // Create a new serializer with the type we're looking for.
            BinaryFormatter serializer = new BinaryFormatter();
            if (serializer == null)
            {
                Debug.LogError("Could not create Serializer: ");
                return null;
            }

            // The asset's raw bytes are used as they are, so the asset must contain
            // BinaryFormatter output rather than readable text.
            MemoryStream fileStream = new MemoryStream(textAsset.bytes);

            object obj = serializer.Deserialize(fileStream);

            fileStream.Close();
            return obj;
        }

        static public T TempRsourceLoad<T>(string Pathname, bool bAsset = true)
        {
            try
            {
                // Create a new serializer with the type we're looking for.
                BinaryFormatter serializer = new BinaryFormatter();
                if (serializer == null)
                {
                    Debug.LogError("Could not create XmlSerializer: " + typeof(T));
                    return default(T);
                }

                // Resources.Load takes a path relative to a Resources folder, without the
                // extension, and returns null when nothing is found; textAsset.bytes then throws,
                // and the catch block handles it.
                TextAsset textAsset = Resources.Load<TextAsset>(Pathname);

                // Read from the file.
                MemoryStream fileStream = new MemoryStream(textAsset.bytes);

                T t = (T)serializer.Deserialize(fileStream);

                fileStream.Close();

                return t;
            }
            catch (Exception e)
            {
                // When bAsset is false, Pathname is also treated as a file path, and that file is
                // deleted after any failure in the load.
                if (!bAsset)
                    File.Delete(Pathname);

                Debug.LogError(e.Message);
                return default(T);
            }
        }
    }
}
