/*
 * Each method returns one string for a fixed slot: it reads gpm at that index and, only when the
 * entry is null, returns the result of gpn called with the same index and two more integers. Slots
 * run without gaps from 6572 to 6620, one per method. Across that run, each call's second argument
 * equals the previous slot's second argument plus its third argument, so the calls form one
 * unbroken sequence starting at 1167626. The methods take no arguments and read no field other
 * than gpm.
 */
namespace baa
{
    internal partial class bjd
    {
        public static string BLK()
        {
            string str;
            // Assigning inside the condition keeps the looked-up value in str, so a non-null
            // gpm[6572] is returned without calling gpn.
            if ((str = gpm[6572]) == null)
            {
                // 1167626 plus 8 gives 1167634, the second argument BLk passes for the next slot.
                str = gpn(6572, 1167626, 8);
            }
            return str;
        }

        /// <summary>
        /// C# names are case-sensitive, so BLk is a separate member from BLK, with its own slot
        /// 6573.
        /// </summary>
        public static string BLk()
        {
            string str;
            if ((str = gpm[6573]) == null)
            {
                str = gpn(6573, 1167634, 7);
            }
            return str;
        }

        public static string BLL()
        {
            string str;
            if ((str = gpm[6574]) == null)
            {
                // 0x31 is 49, so the next slot's second argument is 1167641 + 49 = 1167690.
                str = gpn(6574, 1167641, 0x31);
            }
            return str;
        }

        public static string BLl()
        {
            string str;
            if ((str = gpm[6575]) == null)
            {
                // 0x2a is 42, and 1167690 + 42 = 1167732, the value BLM uses.
                str = gpn(6575, 1167690, 0x2a);
            }
            return str;
        }

        public static string BLM()
        {
            string str;
            if ((str = gpm[6576]) == null)
            {
                str = gpn(6576, 1167732, 6);
            }
            return str;
        }

        public static string BLm()
        {
            string str;
            if ((str = gpm[6577]) == null)
            {
                // 1167738 + 12 = 1167750, the value BLN passes.
                str = gpn(6577, 1167738, 12);
            }
            return str;
        }

        public static string BLN()
        {
            string str;
            if ((str = gpm[6578]) == null)
            {
                str = gpn(6578, 1167750, 13);
            }
            return str;
        }

        public static string BLn()
        {
            string str;
            if ((str = gpm[6579]) == null)
            {
                str = gpn(6579, 1167763, 13);
            }
            return str;
        }

        public static string BLO()
        {
            string str;
            if ((str = gpm[6580]) == null)
            {
                str = gpn(6580, 1167776, 14);
            }
            return str;
        }

        public static string BLo()
        {
            string str;
            if ((str = gpm[6581]) == null)
            {
                // 0x10 is 16, and 1167790 + 16 = 1167806 for BLP.
                str = gpn(6581, 1167790, 0x10);
            }
            return str;
        }

        public static string BLP()
        {
            string str;
            if ((str = gpm[6582]) == null)
            {
                str = gpn(6582, 1167806, 10);
            }
            return str;
        }

        public static string BLp()
        {
            string str;
            if ((str = gpm[6583]) == null)
            {
                str = gpn(6583, 1167816, 14);
            }
            return str;
        }

        public static string BLQ()
        {
            string str;
            if ((str = gpm[6584]) == null)
            {
                str = gpn(6584, 1167830, 10);
            }
            return str;
        }

        public static string BLq()
        {
            string str;
            if ((str = gpm[6585]) == null)
            {
                str = gpn(6585, 1167840, 10);
            }
            return str;
        }

        /// <summary>
        /// BLr is declared before BLR but uses slot 6587, while BLR holds 6586, so the numeric run
        /// follows slot order rather than declaration order.
        /// </summary>
        public static string BLr()
        {
            string str;
            if ((str = gpm[6587]) == null)
            {
                // 1167860 is 1167850 + 10, taken from BLR's call declared below.
                str = gpn(6587, 1167860, 10);
            }
            return str;
        }

        public static string BLR()
        {
            string str;
            if ((str = gpm[6586]) == null)
            {
                str = gpn(6586, 1167850, 10);
            }
            return str;
        }

        public static string BLS()
        {
            string str;
            if ((str = gpm[6588]) == null)
            {
                str = gpn(6588, 1167870, 10);
            }
            return str;
        }

        public static string BLs()
        {
            string str;
            if ((str = gpm[6589]) == null)
            {
                // 1167880 + 10 = 1167890, where BLT continues.
                str = gpn(6589, 1167880, 10);
            }
            return str;
        }

        public static string BLT()
        {
            string str;
            if ((str = gpm[6590]) == null)
            {
                // 0x13 is 19, so 1167890 + 19 = 1167909 for BLt.
                str = gpn(6590, 1167890, 0x13);
            }
            return str;
        }

        public static string BLt()
        {
            string str;
            if ((str = gpm[6591]) == null)
            {
                str = gpn(6591, 1167909, 10);
            }
            return str;
        }

        public static string BLU()
        {
            string str;
            if ((str = gpm[6592]) == null)
            {
                str = gpn(6592, 1167919, 7);
            }
            return str;
        }

        public static string BLu()
        {
            string str;
            if ((str = gpm[6593]) == null)
            {
                str = gpn(6593, 1167926, 11);
            }
            return str;
        }

        public static string BLV()
        {
            string str;
            if ((str = gpm[6594]) == null)
            {
                str = gpn(6594, 1167937, 7);
            }
            return str;
        }

        public static string BLv()
        {
            string str;
            if ((str = gpm[6595]) == null)
            {
                str = gpn(6595, 1167944, 7);
            }
            return str;
        }

        public static string BLW()
        {
            string str;
            if ((str = gpm[6596]) == null)
            {
                str = gpn(6596, 1167951, 11);
            }
            return str;
        }

        public static string BLw()
        {
            string str;
            if ((str = gpm[6597]) == null)
            {
                str = gpn(6597, 1167962, 11);
            }
            return str;
        }

        public static string BLX()
        {
            string str;
            if ((str = gpm[6598]) == null)
            {
                str = gpn(6598, 1167973, 12);
            }
            return str;
        }

        public static string BLx()
        {
            string str;
            if ((str = gpm[6599]) == null)
            {
                str = gpn(6599, 1167985, 12);
            }
            return str;
        }

        public static string BLY()
        {
            string str;
            if ((str = gpm[6600]) == null)
            {
                // 0x10 is 16, so 1167997 + 16 = 1168013 for BLy.
                str = gpn(6600, 1167997, 0x10);
            }
            return str;
        }

        public static string BLy()
        {
            string str;
            if ((str = gpm[6601]) == null)
            {
                str = gpn(6601, 1168013, 13);
            }
            return str;
        }

        public static string BLZ()
        {
            string str;
            if ((str = gpm[6602]) == null)
            {
                // 0x11 is 17, so 1168026 + 17 = 1168043 for BLz.
                str = gpn(6602, 1168026, 0x11);
            }
            return str;
        }

        public static string BLz()
        {
            string str;
            if ((str = gpm[6603]) == null)
            {
                str = gpn(6603, 1168043, 13);
            }
            return str;
        }

        public static string BlA()
        {
            string str;
            if ((str = gpm[6604]) == null)
            {
                str = gpn(6604, 1168056, 0x11);
            }
            return str;
        }

        public static string Bla()
        {
            string str;
            if ((str = gpm[6605]) == null)
            {
                str = gpn(6605, 1168073, 14);
            }
            return str;
        }

        public static string BlB()
        {
            string str;
            if ((str = gpm[6606]) == null)
            {
                // 0x12 is 18, so 1168087 + 18 = 1168105 for Blb.
                str = gpn(6606, 1168087, 0x12);
            }
            return str;
        }

        public static string Blb()
        {
            string str;
            if ((str = gpm[6607]) == null)
            {
                str = gpn(6607, 1168105, 14);
            }
            return str;
        }

        public static string BlC()
        {
            string str;
            if ((str = gpm[6608]) == null)
            {
                str = gpn(6608, 1168119, 0x12);
            }
            return str;
        }

        public static string Blc()
        {
            string str;
            if ((str = gpm[6609]) == null)
            {
                str = gpn(6609, 1168137, 9);
            }
            return str;
        }

        public static string BlD()
        {
            string str;
            if ((str = gpm[6610]) == null)
            {
                str = gpn(6610, 1168146, 13);
            }
            return str;
        }

        public static string Bld()
        {
            string str;
            if ((str = gpm[6611]) == null)
            {
                str = gpn(6611, 1168159, 0x11);
            }
            return str;
        }

        public static string BlE()
        {
            string str;
            if ((str = gpm[6612]) == null)
            {
                // 0x16 is 22, so 1168176 + 22 = 1168198 for Ble.
                str = gpn(6612, 1168176, 0x16);
            }
            return str;
        }

        public static string Ble()
        {
            string str;
            if ((str = gpm[6613]) == null)
            {
                str = gpn(6613, 1168198, 11);
            }
            return str;
        }

        public static string BlF()
        {
            string str;
            if ((str = gpm[6614]) == null)
            {
                // 0x19 is 25, so 1168209 + 25 = 1168234 for Blf.
                str = gpn(6614, 1168209, 0x19);
            }
            return str;
        }

        public static string Blf()
        {
            string str;
            if ((str = gpm[6615]) == null)
            {
                str = gpn(6615, 1168234, 0x19);
            }
            return str;
        }

        public static string BlG()
        {
            string str;
            if ((str = gpm[6616]) == null)
            {
                // 0x18 is 24, one less than its neighbours, so 1168259 + 24 = 1168283 for Blg.
                str = gpn(6616, 1168259, 0x18);
            }
            return str;
        }

        public static string Blg()
        {
            string str;
            if ((str = gpm[6617]) == null)
            {
                str = gpn(6617, 1168283, 0x19);
            }
            return str;
        }

        public static string BlH()
        {
            string str;
            if ((str = gpm[6618]) == null)
            {
                str = gpn(6618, 1168308, 0x19);
            }
            return str;
        }

        public static string Blh()
        {
            string str;
            if ((str = gpm[6619]) == null)
            {
                // 0x12 is 18, so 1168333 + 18 = 1168351 for BlI.
                str = gpn(6619, 1168333, 0x12);
            }
            return str;
        }

        public static string BlI()
        {
            string str;
            if ((str = gpm[6620]) == null)
            {
                // Last slot of the run; 1168351 + 4 ends the sequence at 1168355, which no method
                // here passes.
                str = gpn(6620, 1168351, 4);
            }
            return str;
        }
    }
}
