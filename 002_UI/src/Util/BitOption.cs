/*
 * Treats an int as a set of flags, where option n is the bit 1 << n, with helpers that add, remove
 * and test options or whole masks.
 */
namespace Util
{
    public class BitOption
    {
        public static int GetBitOption(int num)
        {
            // C# masks an int shift count to five bits, so num 32 gives 1 again and num 31 sets
            // the sign bit.
            return 1 << num;
        }

        public static int AddOptionToMask(int maske, int num)
        {
            maske = CombineMask(maske, GetBitOption(num));
            return maske;
        }

        public static int RemoveOptionToMask(int maske, int num)
        {
            maske = RemoveMaskFromMask(maske, GetBitOption(num));
            return maske;
        }
        //확인
        public static bool CheckMask(int mask, int value)
        {
            // True when any bit of value is present in mask, not only when all of them are.
            return CullMask(mask, value) != 0;
        }

        public static int CombineMask(int mask1, int mask2)
        {
            return mask1 | mask2;
        }

        public static int CullMask(int mask1, int mask2)
        {
            return mask1 & mask2;
        }

        //제외
        public static int RemoveMaskFromMask(int mask1, int mask2)
        {
            // Subtracting only the bits mask1 actually holds clears them without a borrow: 0b1011
            // - (0b1011 & 0b0010) gives 0b1001, and a bit missing from mask1 changes nothing.
            return mask1 - CullMask(mask1, mask2);
        }
    }
}
