/*
 * Parses the third extension block as a chain of groups: gasex reads the caller's array directly,
 * and each later group reads from offset 0 of a 290-byte buffer shifted left by the previous
 * group's size. The order is gasex, flow_vol2, bal, tono, aa2, delp, two cpp groups and 154
 * reserved bytes.
 */
using System;


public class ext3_phdb
{
    private gasex_group gasex = new gasex_group();
    private flow_vol_group2 flow_vol2 = new flow_vol_group2();
    private bal_gas_group bal = new bal_gas_group();
    private tono_group tono = new tono_group();
    private aa2_group aa2 = new aa2_group();
    public delp_group delp = new delp_group();
    private cpp_group cpp = new cpp_group();
    /// <summary>
    /// cpp2 shares cpp_group's layout and is read directly after cpp, each consuming cpp_group.size
    /// bytes.
    /// </summary>
    private cpp_group cpp2 = new cpp_group();
    private byte[] reserved;

    public ext3_phdb()
    {
        this.reserved = new byte[154];
    }

    public void GetDataFromByteArray(byte[] dataArray)
    {
        byte[] sourceArray = new byte[290];
        this.gasex.GetDataFromByteArray(dataArray);
        // The caller's array may be at most 290 + gasex_group.size bytes long, else Array.Copy
        // throws.
        Array.Copy(dataArray, gasex_group.size, sourceArray, 0, dataArray.Length - gasex_group.size);
        this.flow_vol2.GetDataFromByteArray(sourceArray);
        Array.Copy(sourceArray, flow_vol_group2.size, sourceArray, 0, sourceArray.Length - flow_vol_group2.size);
        this.bal.GetDataFromByteArray(sourceArray);
        Array.Copy(sourceArray, bal_gas_group.size, sourceArray, 0, sourceArray.Length - bal_gas_group.size);
        this.tono.GetDataFromByteArray(sourceArray);
        Array.Copy(sourceArray, tono_group.size, sourceArray, 0, sourceArray.Length - tono_group.size);
        this.aa2.GetDataFromByteArray(sourceArray);
        Array.Copy(sourceArray, aa2_group.size, sourceArray, 0, sourceArray.Length - aa2_group.size);
        this.delp.GetDataFromByteArray(sourceArray);
        Array.Copy(sourceArray, delp_group.size, sourceArray, 0, sourceArray.Length - delp_group.size);
        this.cpp.GetDataFromByteArray(sourceArray);
        Array.Copy(sourceArray, cpp_group.size, sourceArray, 0, sourceArray.Length - cpp_group.size);
        this.cpp2.GetDataFromByteArray(sourceArray);
        Array.Copy(sourceArray, cpp_group.size, sourceArray, 0, sourceArray.Length - cpp_group.size);
        // Reserved bytes are taken from the front of the buffer after the last shift.
        for (int index = 0; index < 154; ++index)
            this.reserved[index] = sourceArray[index];
    }
}
