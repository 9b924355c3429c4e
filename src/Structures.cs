using System;

namespace _11MenuToggle;

public static class Structures
{
    [Flags]
    public enum Ssf
    {
        SsfShowallobjects = 0x0001,
        SsfShowextensions = 0x0002,
        SsfShowsuperhidden = 0x40000
    }

    public struct Shellstate
    {
        /// <summary>
        /// Packs the SHELLSTATE flags into one 32-bit word. Only the three bits below are exposed.
        /// </summary>
        public uint bitvector;
        public uint FShowAllObjects
        {
            // Bit 0 shows all objects.
            get => bitvector & 0x00000001;
            set => bitvector = value | bitvector & ~0x00000001u;
        }
        public uint FShowExtensions
        {
            // Bit 1 shows file name extensions.
            get => (bitvector & 0x00000002) / 0x00000002;
            set => bitvector = value * 0x00000002 | bitvector & ~0x00000002u;
        }
        public uint FShowSuperHidden
        {
            // Bit 15 shows protected system files.
            get => (bitvector & 0x00008000) / 0x00008000;
            // A value of 1 sets 0x8000, and 0 clears it.
            set => bitvector = value * 0x00008000 | bitvector & ~0x00008000u;
        }
    }
}
