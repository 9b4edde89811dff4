namespace MySample
{
    public static class Driver
    {
        public static void My_ModbusTcpWriteHoldingRegisters(string ip, int start, int[,] data, ushort row)
        {
        }

        public static void My_ModbusTcpWriteHoldingRegisters2(string ip, int start, ushort[] data)
        {
        }

        public static void My_ModbusTcpWriteSingleHoldingRegister(string ip, ushort address, ushort value)
        {
        }
    }
}
