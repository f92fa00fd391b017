/*
 * Holds a data blob with an expiry time and a flags word whose bits record whether an expiry and
 * data are set. Setters throw unless isWritable is set, and getters first run PreRelease_Check.
 * WaitForExpiry loops until the expiry passes, then closes the object and runs the expiry
 * handlers. It also stops early when wakeEvent is signaled. VerifyData compares the stored bytes
 * with those from CreateExpectedData.
 */
using System;
using System.Text;

namespace Geometry
{
    internal partial class ExpiringBlob
    {
        private void WaitForExpiry()
        {
            // Exceptions inside an iteration are swallowed and the loop runs again, so only expiry
            // or a signaled wakeEvent ends it.
            while (true)
            {
                try
                {
                    int second;
                    second = NumericResource.ReadInt32(12864);
                    second = NumericResource.ReadInt32(12868) * second;
                    if (this.IsExpired())
                    {
                        this.Close(NumericResource.ReadInt32(12872) != 0);
                        OnExpired();
                        Terminate();
                        break;
                    }
                    // The wait interval is capped by the whole seconds left before expiry,
                    // truncated by the int cast.
                    TimeSpan exdt = expiry - DateTime.UtcNow;
                    if (second > (int)exdt.TotalSeconds)
                    {
                        second = (int)exdt.TotalSeconds;
                    }
                    // A true return means wakeEvent was signaled, which ends the loop without
                    // closing the object.
                    if (wakeEvent.WaitOne(second, NumericResource.ReadInt32(12876) != 0))
                    {
                        break;
                    }
                }
                catch (Exception)
                {
                }
            }
        }


        /// <summary>
        /// 过期时间
        /// </summary>
        public DateTime Expiry
        {
            get
            {
                //Do check
                PreRelease_Check();
                return expiry;
            }
            set
            {
                if (!isWritable) throw new Exception(StringResource.ReadString(3707));
                expiry = value;
                // Only an expiry below DateTime.MaxValue sets the expiry flag bit, and MaxValue
                // itself clears it through the mask.
                if (expiry < DateTime.MaxValue)
                {
                    flags = (Priority2)((int)flags | NumericResource.ReadInt32(12880));
                }
                else
                {
                    flags = (Priority2)((int)flags & NumericResource.ReadInt32(12884));
                }
            }
        }

        /// <summary>
        /// 是否是永久授权
        /// </summary>
        public bool IsPersistent
        {
            get
            {
                //Do check
                PreRelease_Check();
                // Persistence is read from masked flag bits, not from Expiry directly.
                return (((int)flags & NumericResource.ReadInt32(12888)) == NumericResource.ReadInt32(12892)) == (NumericResource.ReadInt32(12896) != 0);
            }
        }

        /// <summary>
        /// 授权是否已过期
        /// </summary>
        /// <returns></returns>
        internal bool IsExpired()
        {
            // Compared with UtcNow, so Expiry must hold a UTC time for this to be meaningful.
            return Expiry < DateTime.UtcNow;
        }

        /// <summary>
        /// 授权码
        /// </summary>
        public byte[] Data
        {
            get
            {
                PreRelease_Check();
                return rawData;
            }
            set
            {
                if (!isWritable) throw new Exception(StringResource.ReadString(3707));
                // A null or empty array clears both the bytes and the data flag. Otherwise the
                // caller's array is kept by reference, so later changes to it show through Data.
                if (value == null || value.Length == 0 )
                {
                    rawData = null;
                    flags = (Priority2)((int)flags & NumericResource.ReadInt32(12900));
                    return;
                }
                rawData = value;
                flags = (Priority2)((int)flags | NumericResource.ReadInt32(12904));
            }
        }

        public string Text
        {
            get
            {
                PreRelease_Check();
                if (HasData)
                {
                    // Pairs with the setter's ASCII encoding, where characters outside ASCII
                    // become '?'.
                    return System.Text.Encoding.ASCII.GetString(rawData);
                }
                return string.Empty;
            }
            set
            {
                if (!isWritable) throw new Exception(StringResource.ReadString(3707));
                // Unlike Data, a null or empty string leaves existing data untouched.
                if (value == null || value.Length == 0) return;
                byte[] bytes = System.Text.Encoding.ASCII.GetBytes(value);
                Data = bytes;

            }
        }

        /// <summary>
        /// 授权码是否已设置
        /// </summary>
        public bool HasData
        {
            get
            {
                //Do check
                PreRelease_Check();
                return (((int)flags & NumericResource.ReadInt32(12908)) == NumericResource.ReadInt32(12912)) == (NumericResource.ReadInt32(12916) != 0);
            }
        }

        public virtual bool VerifyData()
        {
            try
            {
                // Any exception, including one from a null rawData, yields false. True needs equal
                // lengths and identical bytes at every index.
                byte[] expected = CreateExpectedData();

                if (rawData.Length != expected.Length) return false;

                for (int i = 0; i < rawData.Length; i += 1)
                {
                    if (expected[i] != rawData[i]) return false;
                }

                return true;

            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
