namespace Geometry
{
    internal partial class ExpiringBlob
    {
        /// <summary>
        /// Returns Fallback when the flag test fails; otherwise derives a key and decodes
        /// CipherBytes, returning an empty string when CipherBytes is null or any step throws.
        /// </summary>
        public string Decrypt()
        {
            // Runs before the try, so any exception it raises reaches the caller instead of being
            // swallowed.
            IsValid();

            try
            {
                if (((int) this.Flags &
                     NumericResource.ReadInt32(10700)) !=
                    NumericResource.ReadInt32(10704)) return this.Fallback;
                // Keeps the original Flags so the finally block restores them, even if decoding
                // throws.
                OptionFlags e = this.Flags;
                try
                {
                    if (this.CipherBytes != null)
                    {
                        // Flags are masked, then extended, so BuildMask receives the adjusted
                        // value.
                        this.Flags =
                            (OptionFlags)
                            ((int) this.Flags &
                             NumericResource.ReadInt32(10708));
                        this.Flags =
                            (OptionFlags)
                            ((int) this.Flags |
                             NumericResource.ReadInt32(10712));
                        byte[] f = GetKeyBytes();
                        byte[] g =
                            InstanceHolder36.BuildMask((int) this.Flags);
                        SharedHolder20.ApplyMask(g, f,
                            NumericResource.ReadInt32(10716));

                        // The marker read from Iv chooses which decoder reads CipherBytes with key
                        // f.
                        return
                            TextCodec.GetMarker(this.Iv) ==
                            NumericResource.ReadInt32(10720)
                                ? TextCodec.DecodeAlternate(f,
                                    this.CipherBytes)
                                : TextCodec.Decode(f, this.CipherBytes);
                    }
                }
                finally
                {
                    this.Flags = e;
                }
            }
            catch { }
            // Reached when CipherBytes is null or an exception was caught.
            return string.Empty;
        }
    }
}
