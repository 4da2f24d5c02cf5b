/*
 * Provides an AuthenticationManager platform that signs in with the device's unique identifier as
 * the token, sets KeepSignIn and saves. Save writes the whole object with BinaryFormatter to
 * DevicePlatform.dat under the persistent data path. Load reads it back, limiting which types can
 * be resolved through DeviceBinder, and returns a new Device when the file is missing or reading
 * fails.
 */
using UnityEngine;
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Authentication
{
    [Serializable()]
    public class Device : AuthenticationManager.Platform
    {
        public string UserId = string.Empty;

        private sealed class DeviceBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Passing false makes an unresolvable name come back as null instead of throwing,
                // so the unknown case is reported just below.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null)
                {
                    throw new SerializationException("Unknown type in device data.");
                }

                // Only primitives, enums, strings and types from the assemblies of Device or
                // Platform can be bound; anything else, including any delegate type, throws.
                if (type.IsPrimitive || type.IsEnum || type == typeof(string)
                    || type.Assembly == typeof(Device).Assembly
                    || type.Assembly == typeof(AuthenticationManager.Platform).Assembly)
                {
                    if (!typeof(Delegate).IsAssignableFrom(type))
                    {
                        return type;
                    }
                }

                throw new SerializationException("Type not allowed in device data.");
            }
        }

        public override string GetUserId()
        {
            // Reports the current device identifier, not the UserId field that SetUserId stores.
            return UnityEngine.SystemInfo.deviceUniqueIdentifier;
        }

        public override void SetUserId(string value)
        {
            UserId = value;
            Save();
        }

        public override bool IsMainPlatform()
        {
            return false;
        }

        public override void Authenticate()
        {
            Token = UnityEngine.SystemInfo.deviceUniqueIdentifier;
            this.OnAuthenticate(true);
            this.Now = AuthenticationManager.Platform.State.SignIned;
        }

        public override void Save()
        {
            BinaryFormatter bf = new BinaryFormatter();
            // File.Create overwrites any existing file, so each save replaces the previous state.
            FileStream file = File.Create(Application.persistentDataPath + "/DevicePlatform.dat");


            bf.Serialize(file, this);
            file.Close();
        }
        public static Device Load()
        {
            try
            {
                if (File.Exists(Application.persistentDataPath + "/DevicePlatform.dat"))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Binder = new DeviceBinder();

                    using (FileStream file = File.Open(Application.persistentDataPath + "/DevicePlatform.dat", FileMode.Open))
                    {
                        Device tmpPlatform = (Device)bf.Deserialize(file);

                        return tmpPlatform;
                    }
                }
            }
            catch
            {
                // Any failure while reading or deserializing, including a type that DeviceBinder
                // rejects, yields a new default Device.
                return new Device();
            }

            return new Device();
        }

        public override void Initialize()
        {
            this.Now = AuthenticationManager.Platform.State.Idle;
        }

        public override void OnAuthenticate(bool result)
        {
            this.KeepSignIn = true;

            Save();
        }

        public override Schema.Enums.Platform.Type PlatformType()
        {
            return Schema.Enums.Platform.Type.DeviceID;
        }
    }
}
