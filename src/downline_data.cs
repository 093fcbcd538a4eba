/*
 * Turns fixed-layout binary records into C# objects and turns request objects back into bytes,
 * reading and writing each field with BitConverter at a hard-coded offset in the host's byte
 * order. Every group parser expects its group to begin at index 0: the group_class base reads the
 * six-byte group_hdr there, and each subclass reads its 16-bit values from group_hdr.size on. Each
 * static size field is a group's byte length, and ext1_phdb and eeg_group use these lengths to
 * shift bytes left so the next group lands at index 0. datex_hdr, dri_phdb_req and dri_wf_req
 * write packed arrays of 40, 9 and 32 bytes.
 */
using System;
using System.Text;

/// <summary>
/// Four-byte status word seen three ways at once, in the manner of a C union: two 32-bit copies and
/// a pair of 16-bit halves.
/// </summary>
internal class phdb_status
{
    uint status_bits;
    uint status_dw;
    short[] stat_f;
    /// <summary>
    /// Bytes taken by the status word; group_hdr relies on this, reading its label directly after
    /// it at offset 4.
    /// </summary>
    static int size = 4;

    public phdb_status() 
    {
        stat_f = new short[2];
    }
    #region 接收数据结构体解析相关的方法

    public void GetDataFromByteArray(byte[] dataArray)
    {
        // All three views read the same first four bytes, so status_bits and status_dw always end
        // up equal and stat_f holds the two 16-bit halves of that same word.
        status_bits = BitConverter.ToUInt32(dataArray, 0);
        status_dw = BitConverter.ToUInt32(dataArray, 0);
        stat_f[0] = BitConverter.ToInt16(dataArray, 0);
        stat_f[1] = BitConverter.ToInt16(dataArray, 2);
    }
    #endregion
}

/// <summary>
/// Six-byte header in front of every group: a four-byte status word at offset 0 and a 16-bit label
/// at offset 4.
/// </summary>
internal class group_hdr
{
    public static int size = 6;
    phdb_status status = new phdb_status();
    ushort label;

    #region 接收数据结构体解析相关的方法
    public void GetDataFromByteArray(byte[] dataArray)
    {
        // Both parts are read relative to index 0, so the header must already sit at the start of
        // dataArray; an array under six bytes makes BitConverter throw.
        status.GetDataFromByteArray(dataArray);
        label = BitConverter.ToUInt16(dataArray, 4);
    }
    #endregion
}
#region Drivers.h--单次采集结构体组织的内存结构
/// <summary>
/// Packed three-byte descriptor, a 16-bit offset then a one-byte type; size is the stride between
/// descriptors inside datex_hdr.
/// </summary>
public struct SR_DESC
{
    public static int size = 3;
    public short sr_offset;
    public byte sr_type;
}

/// <summary>
/// Forty-byte record header: sixteen bytes of fixed fields followed by eight SR_DESC entries at
/// offsets 16, 19, 22 and so on up to 37.
/// </summary>
public class datex_hdr
{
    //有效数据总长
    public short r_len;

    //类型标识
    public byte r_nbr;

    //功能
    public byte dri_level;

    //插入模块类型
    public ushort plug_id;

    //时间截
    public int r_time;

    //备用一
    public byte reserved1;

    //备用二
    public byte reserved2;

    //备用三
    public ushort reserved3;

    //从DRI_DATEX_PRIMARY_RECORD下面开始的数据解析
    //主数据类型
    public short r_maintype;

    //描述
    public SR_DESC[] sr_desc;

    #region 构造函数
    public datex_hdr()
    {
        // Struct elements start zeroed, and the count of eight matches both the parse loop and the
        // unrolled writes below.
        sr_desc = new SR_DESC[8];
    }
    #endregion

    #region 接收数据结构体解析相关的方法

    /// <summary>
    /// Needs at least 40 bytes from index 0; for descriptor i = 2 the offset is read at 16 + 2 * 3
    /// = 22 and its type byte at 24.
    /// </summary>
    public void GetDataFromByteArray(byte[] dataArray)
    {
        r_len = BitConverter.ToInt16(dataArray,0);
        r_nbr = dataArray[2];			        /* < 255 */
        dri_level = dataArray[3];		    /* P1,P2 or phdb level */
        plug_id = BitConverter.ToUInt16(dataArray, 4);			/* plug in module id */
        r_time = BitConverter.ToInt32(dataArray, 6);		/* time stamp */
        reserved1 = dataArray[10];			/* spare 1 */
        reserved2 = dataArray[11];		    /* spare 2 */
        reserved3 = BitConverter.ToUInt16(dataArray, 12);			/* spare 3 */
        r_maintype = BitConverter.ToInt16(dataArray,14);

        for (int i = 0; i < 8; i++)
        {
            // Assigning through the array index changes the stored struct element itself, since
            // array elements of a struct type are variables.
            sr_desc[i].sr_offset = BitConverter.ToInt16(dataArray, 16 + i * SR_DESC.size);
            sr_desc[i].sr_type = dataArray[16 + i * SR_DESC.size + 2];
        }
    }
    /// <summary>
    /// Writes the same offsets GetDataFromByteArray reads, so parsing the returned 40 bytes gives
    /// back the same field values.
    /// </summary>
    public byte[] GetByteArrayFromData()
    {
        byte[] dataArray = new byte[40];
        Buffer.BlockCopy(BitConverter.GetBytes(r_len), 0, dataArray, 0, 2);
        // GetBytes has no byte overload, so the byte widens and yields a longer array; only its
        // first byte is copied, which holds the value on a little-endian host.
        Buffer.BlockCopy(BitConverter.GetBytes(r_nbr), 0, dataArray, 2, 1);
        Buffer.BlockCopy(BitConverter.GetBytes(dri_level), 0, dataArray, 3, 1);
        Buffer.BlockCopy(BitConverter.GetBytes(plug_id), 0, dataArray, 4, 2);
        Buffer.BlockCopy(BitConverter.GetBytes(r_time), 0, dataArray, 6, 4);
        Buffer.BlockCopy(BitConverter.GetBytes(reserved1), 0, dataArray, 10, 1);
        Buffer.BlockCopy(BitConverter.GetBytes(reserved2), 0, dataArray, 11, 1);
        Buffer.BlockCopy(BitConverter.GetBytes(reserved3), 0, dataArray, 12, 2);
        Buffer.BlockCopy(BitConverter.GetBytes(r_maintype), 0, dataArray, 14, 2);
        // Unrolled descriptor writes must keep the 16 + i * 3 layout of the parse loop, with each
        // type byte two bytes after its offset.
        Buffer.BlockCopy(BitConverter.GetBytes(sr_desc[0].sr_offset), 0, dataArray, 16, 2);
        Buffer.BlockCopy(BitConverter.GetBytes(sr_desc[0].sr_type), 0, dataArray, 18, 1);
        Buffer.BlockCopy(BitConverter.GetBytes(sr_desc[1].sr_offset), 0, dataArray, 19, 2);
        Buffer.BlockCopy(BitConverter.GetBytes(sr_desc[1].sr_type), 0, dataArray, 21, 1);
        Buffer.BlockCopy(BitConverter.GetBytes(sr_desc[2].sr_offset), 0, dataArray, 22, 2);
        Buffer.BlockCopy(BitConverter.GetBytes(sr_desc[2].sr_type), 0, dataArray, 24, 1);
        Buffer.BlockCopy(BitConverter.GetBytes(sr_desc[3].sr_offset), 0, dataArray, 25, 2);
        Buffer.BlockCopy(BitConverter.GetBytes(sr_desc[3].sr_type), 0, dataArray, 27, 1);
        Buffer.BlockCopy(BitConverter.GetBytes(sr_desc[4].sr_offset), 0, dataArray, 28, 2);
        Buffer.BlockCopy(BitConverter.GetBytes(sr_desc[4].sr_type), 0, dataArray, 30, 1);
        Buffer.BlockCopy(BitConverter.GetBytes(sr_desc[5].sr_offset), 0, dataArray, 31, 2);
        Buffer.BlockCopy(BitConverter.GetBytes(sr_desc[5].sr_type), 0, dataArray, 33, 1);
        Buffer.BlockCopy(BitConverter.GetBytes(sr_desc[6].sr_offset), 0, dataArray, 34, 2);
        Buffer.BlockCopy(BitConverter.GetBytes(sr_desc[6].sr_type), 0, dataArray, 36, 1);
        Buffer.BlockCopy(BitConverter.GetBytes(sr_desc[7].sr_offset), 0, dataArray, 37, 2);
        Buffer.BlockCopy(BitConverter.GetBytes(sr_desc[7].sr_type), 0, dataArray, 39, 1);
        return dataArray;
    }
    #endregion
}
#endregion

#region inp_drv.h--单次采集结构体组织的内存结构
/// <summary>
/// Nine-byte request written without alignment padding: type byte at 0, 16-bit interval at 1,
/// 32-bit class bit field at 3, spare 16 bits at 7.
/// </summary>
public class dri_phdb_req
{
    public byte phdb_rcrd_type;
    public short tx_ival;
    public Int32 phdb_class_bf;
    public short reserved;

    public byte[] GetByteArrayFromData()
    {
        byte[] dataArray = new byte[9];
        Buffer.BlockCopy(BitConverter.GetBytes(phdb_rcrd_type), 0, dataArray, 0, 1);
        Buffer.BlockCopy(BitConverter.GetBytes(tx_ival), 0, dataArray, 1, 2);
        Buffer.BlockCopy(BitConverter.GetBytes(phdb_class_bf), 0, dataArray, 3, 4);
        Buffer.BlockCopy(BitConverter.GetBytes(reserved), 0, dataArray, 7, 2);
        return dataArray;
    }
}
/// <summary>
/// Thirty-two-byte request: two 16-bit fields, eight type bytes at offsets 4 to 11, then ten 16-bit
/// spare values at offsets 12 to 31.
/// </summary>
public class dri_wf_req
{
    public short req_type;
    public short res;
    public byte[] type07;
    public short[] reserved;

    #region 构造函数
    public dri_wf_req()
    {
        type07 = new byte[8];
        reserved = new short[10];
    }
    #endregion
    #region 接收数据结构体解析相关的方法
    /// <summary>
    /// Reads the 32-byte layout starting at offset, so dataArray must hold offset + 32 bytes or
    /// BitConverter throws.
    /// </summary>
    public void GetDataFromByteArray(byte[] dataArray, int offset)
    {
        req_type = BitConverter.ToInt16(dataArray, offset);
        res = BitConverter.ToInt16(dataArray, offset + 2);
        for (int i = 0; i < 8; i++)
            type07[i] = dataArray[offset + i + 4];
        for (int i = 0; i < 10; i++)
            reserved[i] = BitConverter.ToInt16(dataArray, offset + 12 + i * 2);
    }
    /// <summary>
    /// Always writes at index 0 of a new array and reads type07[0..7] and reserved[0..9], which the
    /// constructor sizes to exactly 8 and 10 elements.
    /// </summary>
    public byte[] GetByteArrayFromData()
    {
        byte[] dataArray = new byte[32];
        Buffer.BlockCopy(BitConverter.GetBytes(req_type), 0, dataArray, 0, 2);
        Buffer.BlockCopy(BitConverter.GetBytes(res), 0, dataArray, 2, 2);
        Buffer.BlockCopy(BitConverter.GetBytes(type07[0]), 0, dataArray, 4, 1);
        Buffer.BlockCopy(BitConverter.GetBytes(type07[1]), 0, dataArray, 5, 1);
        Buffer.BlockCopy(BitConverter.GetBytes(type07[2]), 0, dataArray, 6, 1);
        Buffer.BlockCopy(BitConverter.GetBytes(type07[3]), 0, dataArray, 7, 1);
        Buffer.BlockCopy(BitConverter.GetBytes(type07[4]), 0, dataArray, 8, 1);
        Buffer.BlockCopy(BitConverter.GetBytes(type07[5]), 0, dataArray, 9, 1);
        Buffer.BlockCopy(BitConverter.GetBytes(type07[6]), 0, dataArray, 10, 1);
        Buffer.BlockCopy(BitConverter.GetBytes(type07[7]), 0, dataArray, 11, 1);
        Buffer.BlockCopy(BitConverter.GetBytes(reserved[0]), 0, dataArray, 12, 2);
        Buffer.BlockCopy(BitConverter.GetBytes(reserved[1]), 0, dataArray, 14, 2);
        Buffer.BlockCopy(BitConverter.GetBytes(reserved[2]), 0, dataArray, 16, 2);
        Buffer.BlockCopy(BitConverter.GetBytes(reserved[3]), 0, dataArray, 18, 2);
        Buffer.BlockCopy(BitConverter.GetBytes(reserved[4]), 0, dataArray, 20, 2);
        Buffer.BlockCopy(BitConverter.GetBytes(reserved[5]), 0, dataArray, 22, 2);
        Buffer.BlockCopy(BitConverter.GetBytes(reserved[6]), 0, dataArray, 24, 2);
        Buffer.BlockCopy(BitConverter.GetBytes(reserved[7]), 0, dataArray, 26, 2);
        Buffer.BlockCopy(BitConverter.GetBytes(reserved[8]), 0, dataArray, 28, 2);
        Buffer.BlockCopy(BitConverter.GetBytes(reserved[9]),0,dataArray,30,2);
        return dataArray;
    }
    #endregion

}
#endregion

#region group.h--历史数据将会选择的groups

/// <summary>
/// Base for the group parsers; it keeps the parsed header private, and overrides call it first
/// before reading their own values after the header.
/// </summary>
public class group_class
{
    group_hdr hdr = new group_hdr();

    #region 接收数据结构体解析相关的方法
    public virtual void GetDataFromByteArray(byte[] dataArray)
    {
        hdr.GetDataFromByteArray(dataArray);
    }
    #endregion
}
/// <summary>
/// Sixteen bytes: the six-byte header plus five 16-bit values at offsets 6, 8, 10, 12 and 14.
/// </summary>
class ecg_group : group_class
{
    public static int size = group_hdr.size + 10;

    public short hr;
    public short st1;
    public short st2;
    public short st3;
    public short imp_rr;

    #region 接收数据结构体解析相关的方法
    public override void GetDataFromByteArray(byte[] dataArray)
    {
        base.GetDataFromByteArray(dataArray);
        hr = BitConverter.ToInt16(dataArray, group_hdr.size);
        st1 = BitConverter.ToInt16(dataArray, group_hdr.size + 2);
        st2 = BitConverter.ToInt16(dataArray, group_hdr.size + 4);
        st3 = BitConverter.ToInt16(dataArray, group_hdr.size + 6);
        imp_rr = BitConverter.ToInt16(dataArray, group_hdr.size + 8);
    }
    #endregion
}
/// <summary>
/// Fourteen bytes: header plus four 16-bit values at offsets 6, 8, 10 and 12; ext1_phdb advances by
/// this size between its two pressure groups.
/// </summary>
class p_group : group_class
{
    public static int size = group_hdr.size + 8;

    public short sys;
    public short dia;
    public short mean;
    public short hr;

    #region 接收数据结构体解析相关的方法
    public override void GetDataFromByteArray(byte[] dataArray)
    {
        base.GetDataFromByteArray(dataArray);
        sys = BitConverter.ToInt16(dataArray,group_hdr.size);
        dia = BitConverter.ToInt16(dataArray,group_hdr.size + 2);
        mean = BitConverter.ToInt16(dataArray,group_hdr.size + 4);
        hr = BitConverter.ToInt16(dataArray,group_hdr.size + 6);
    }
    #endregion
}
/// <summary>
/// Same fourteen-byte layout and offsets as p_group.
/// </summary>
class nibp_group : group_class
{
    public static int size = group_hdr.size + 8;

    public short sys;
    public short dia;
    public short mean;
    public short hr;

    #region 接收数据结构体解析相关的方法
    public override void GetDataFromByteArray(byte[] dataArray)
    {
        base.GetDataFromByteArray(dataArray);
        sys = BitConverter.ToInt16(dataArray,group_hdr.size);
        dia = BitConverter.ToInt16(dataArray,group_hdr.size + 2);
        mean = BitConverter.ToInt16(dataArray,group_hdr.size + 4);
        hr = BitConverter.ToInt16(dataArray,group_hdr.size + 6);
    }
    #endregion
}
/// <summary>
/// Eight bytes: header plus one 16-bit value at offset 6; ext1_phdb reads two of these back to
/// back.
/// </summary>
class t_group : group_class
{
    public static int size = group_hdr.size + 2;

    public short temp;

    #region 接收数据结构体解析相关的方法
    public override void GetDataFromByteArray(byte[] dataArray)
    {
        base.GetDataFromByteArray(dataArray);
        temp = BitConverter.ToInt16(dataArray, group_hdr.size);
    }
    #endregion
}
/// <summary>
/// Fourteen bytes with four 16-bit values after the header; ext1_phdb uses this size to step past
/// it.
/// </summary>
class SpO2_p1_group : group_class
{
    public static int size = group_hdr.size + 8;

    public short SpO2;
    public short pr;
    public short ir_amp;
    public short SvO2;

    #region 接收数据结构体解析相关的方法
    public override void GetDataFromByteArray(byte[] dataArray)
    {
        base.GetDataFromByteArray(dataArray);
        SpO2 = BitConverter.ToInt16(dataArray, group_hdr.size);
        pr = BitConverter.ToInt16(dataArray, group_hdr.size + 2);
        ir_amp = BitConverter.ToInt16(dataArray, group_hdr.size + 4);
        SvO2 = BitConverter.ToInt16(dataArray, group_hdr.size + 6);
    }
    #endregion
}
/// <summary>
/// Fourteen bytes: header plus four 16-bit values at offsets 6 to 12.
/// </summary>
class co2_group : group_class
{
    public static int size = group_hdr.size + 8;

    public short et;
    public short fi;
    public short rr;
    public short amb_press;

    #region 接收数据结构体解析相关的方法
    public override void GetDataFromByteArray(byte[] dataArray)
    {
        base.GetDataFromByteArray(dataArray);
        et = BitConverter.ToInt16(dataArray,group_hdr.size);
        fi = BitConverter.ToInt16(dataArray,group_hdr.size + 2);
        rr = BitConverter.ToInt16(dataArray,group_hdr.size + 4);
        amb_press = BitConverter.ToInt16(dataArray,group_hdr.size + 6);
    }
    #endregion
}
/// <summary>
/// Ten bytes: header plus two 16-bit values at offsets 6 and 8.
/// </summary>
class o2_group : group_class
{
    public static int size = group_hdr.size + 4;

    public short et;
    public short fi;

    #region 接收数据结构体解析相关的方法
    public override void GetDataFromByteArray(byte[] dataArray)
    {
        base.GetDataFromByteArray(dataArray);
        et = BitConverter.ToInt16(dataArray,group_hdr.size);
        fi = BitConverter.ToInt16(dataArray,group_hdr.size + 2);
    }
    #endregion
}
class n2o_group : group_class
{
    public static int size = group_hdr.size + 4;

    public short et;
    public short fi;

    #region 接收数据结构体解析相关的方法
    public override void GetDataFromByteArray(byte[] dataArray)
    {
        base.GetDataFromByteArray(dataArray);
        et = BitConverter.ToInt16(dataArray,group_hdr.size);
        fi = BitConverter.ToInt16(dataArray,group_hdr.size + 2);
    }
    #endregion
}
/// <summary>
/// Twelve bytes: header plus three 16-bit values at offsets 6, 8 and 10.
/// </summary>
class aa_group : group_class
{
    public static int size = group_hdr.size + 6;

    public short et;
    public short fi;
    public short mac_sum;

    #region 接收数据结构体解析相关的方法
    public override void GetDataFromByteArray(byte[] dataArray)
    {
        base.GetDataFromByteArray(dataArray);
        et = BitConverter.ToInt16(dataArray,group_hdr.size);
        fi = BitConverter.ToInt16(dataArray,group_hdr.size + 2);
        mac_sum = BitConverter.ToInt16(dataArray,group_hdr.size + 4);
    }
    #endregion
}
/// <summary>
/// Twenty-two bytes: header plus eight 16-bit values at offsets 6 through 20.
/// </summary>
class flow_vol_group : group_class
{
    public static int size = group_hdr.size + 16;

    public short rr;
    public short ppeak;
    public short peep;
    public short pplat;
    public short tv_insp;
    public short tv_exp;
    public short compliance;
    public short mv_exp;

    #region 接收数据结构体解析相关的方法
    public override void GetDataFromByteArray(byte[] dataArray)
    {
        base.GetDataFromByteArray(dataArray);
        rr = BitConverter.ToInt16(dataArray,group_hdr.size);
        ppeak = BitConverter.ToInt16(dataArray,group_hdr.size + 2);
        peep = BitConverter.ToInt16(dataArray,group_hdr.size + 4);
        pplat = BitConverter.ToInt16(dataArray,group_hdr.size + 6);
        tv_insp = BitConverter.ToInt16(dataArray,group_hdr.size + 8);
        tv_exp = BitConverter.ToInt16(dataArray,group_hdr.size + 10);
        compliance = BitConverter.ToInt16(dataArray,group_hdr.size + 12);
        mv_exp = BitConverter.ToInt16(dataArray, group_hdr.size + 14);
    }
    #endregion
}
/// <summary>
/// Fourteen bytes: header plus four 16-bit values at offsets 6 to 12.
/// </summary>
class co_wedge_group : group_class
{
    public static int size = group_hdr.size + 8;

    public short co;
    public short blood_temp;
    public short refe;
    public short pcwp;

    #region 接收数据结构体解析相关的方法
    public override void GetDataFromByteArray(byte[] dataArray)
    {
        base.GetDataFromByteArray(dataArray);
        co = BitConverter.ToInt16(dataArray,group_hdr.size);
        blood_temp = BitConverter.ToInt16(dataArray,group_hdr.size + 2);
        refe = BitConverter.ToInt16(dataArray,group_hdr.size + 4);
        pcwp = BitConverter.ToInt16(dataArray,group_hdr.size + 6);
    }
    #endregion
}
/// <summary>
/// Twelve bytes: header plus three 16-bit values at offsets 6, 8 and 10.
/// </summary>
class nmt_group : group_class
{
    public static int size = group_hdr.size + 6;

    public short t1;
    public short tratio;
    public short ptc;

    #region 接收数据结构体解析相关的方法
    public override void GetDataFromByteArray(byte[] dataArray)
    {
        base.GetDataFromByteArray(dataArray);
        t1 = BitConverter.ToInt16(dataArray,group_hdr.size);
        tratio = BitConverter.ToInt16(dataArray,group_hdr.size + 2);
        ptc = BitConverter.ToInt16(dataArray,group_hdr.size + 4);
    }
    #endregion
}
/// <summary>
/// Does not derive from group_class, so the header is not parsed, yet its values are still read
/// from group_hdr.size on; the array must begin with a header-sized block.
/// </summary>
class ecg_extra_group
{
    public static int size = group_hdr.size + 6;

    short hr_ecg;
    short hr_max;
    short hr_min;

    #region 接收数据结构体解析相关的方法
    public void GetDataFromByteArray(byte[] dataArray)
    {
        hr_ecg = BitConverter.ToInt16(dataArray,group_hdr.size);
        hr_max = BitConverter.ToInt16(dataArray,group_hdr.size + 2);
        hr_min = BitConverter.ToInt16(dataArray,group_hdr.size + 4);
    }
    #endregion
}
/// <summary>
/// Eight bytes: header plus one 16-bit value at offset 6.
/// </summary>
class svo2_group : group_class
{
    public static int size = group_hdr.size + 2;

    short svo2;

    #region 接收数据结构体解析相关的方法
    public override void GetDataFromByteArray(byte[] dataArray)
    {
        base.GetDataFromByteArray(dataArray);
        svo2 = BitConverter.ToInt16(dataArray,group_hdr.size);
    }
    #endregion
}
class arrh_ecg_group : group_class
{
    /// <summary>
    /// Thirty-two bytes: six of header, ten of values (three 16-bit fields and a 32-bit one) and
    /// sixteen trailing bytes that are counted here but not read.
    /// </summary>
    public static int size = group_hdr.size + 10 + 16;

    short hr;
    short rr_time;
    short pvc;
    uint arrh_reserved;
    short[] reserved;
    #region 构造函数
    public arrh_ecg_group()
    {
        // Sixteen 16-bit slots are allocated, but GetDataFromByteArray reads no further than
        // offset 16 and leaves them at zero.
        reserved = new short[16];
    }
    #endregion

    #region 接收数据结构体解析相关的方法
    public override void GetDataFromByteArray(byte[] dataArray)
    {
        base.GetDataFromByteArray(dataArray);
        hr = BitConverter.ToInt16(dataArray,group_hdr.size );
        rr_time = BitConverter.ToInt16(dataArray,group_hdr.size + 2);
        pvc = BitConverter.ToInt16(dataArray,group_hdr.size + 4);
        // The 32-bit value sits at offsets 12 to 15, directly after the three 16-bit fields.
        arrh_reserved = BitConverter.ToUInt32(dataArray, group_hdr.size + 6);
    }
    #endregion
}
/// <summary>
/// Thirty bytes: header plus twelve 16-bit values at offsets 6 through 28.
/// </summary>
class ecg_12_group : group_class
{
    public static int size = group_hdr.size + 24;

    short stI;
    short stII;
    short stIII;
    short stAVL;
    short stAVR;
    short stAVF;
    short stV1;
    short stV2;
    short stV3;
    short stV4;
    short stV5;
    short stV6;

    #region 接收数据结构体解析相关的方法
    public override void GetDataFromByteArray(byte[] dataArray)
    {
        base.GetDataFromByteArray(dataArray);
        stI = BitConverter.ToInt16(dataArray , group_hdr.size);
        stII = BitConverter.ToInt16(dataArray,group_hdr.size + 2);
        stIII = BitConverter.ToInt16(dataArray,group_hdr.size + 4);
        stAVL = BitConverter.ToInt16(dataArray, group_hdr.size + 6);
        stAVR = BitConverter.ToInt16(dataArray, group_hdr.size + 8);
        stAVF = BitConverter.ToInt16(dataArray, group_hdr.size + 10);
        stV1 = BitConverter.ToInt16(dataArray, group_hdr.size + 12);
        stV2 = BitConverter.ToInt16(dataArray, group_hdr.size + 14);
        stV3 = BitConverter.ToInt16(dataArray, group_hdr.size + 16);
        stV4 = BitConverter.ToInt16(dataArray, group_hdr.size + 18);
        stV5 = BitConverter.ToInt16(dataArray, group_hdr.size + 20);
        stV6 = BitConverter.ToInt16(dataArray, group_hdr.size + 22); 
    }
    #endregion
}
#endregion

/// <summary>
/// Composite record read group by group in a fixed order; each group's static size tells the parser
/// how far to shift before the next one.
/// </summary>
public class ext1_phdb
{
    #region Drivers.h--Extension level 2 PHDB Clas4
    arrh_ecg_group ecg = new arrh_ecg_group();
    ecg_12_group ecg12 = new ecg_12_group();
    p_group[] p78;
    SpO2_p1_group SpO2_ch2 = new SpO2_p1_group();
    t_group[] t56;
    byte[] reserved;
    #endregion

    #region 构造函数
    public ext1_phdb()
    {
        // Both two-element arrays get their objects here because GetDataFromByteArray calls into
        // each entry and would fail on a null one.
        reserved = new byte[192];
        p78 = new p_group[2];
        t56 = new t_group[2];
        for(int i = 0;i<2;i++)
        {
            p78[i] = new p_group();
        }
        for(int i = 0;i<2;i++)
        {
            t56[i] = new t_group();
        }
    }
    #endregion

    #region 接收数据结构体解析相关的方法
    public void GetDataFromByteArray(byte[] dataArray)
    {
        // Working buffer of 290 bytes that receives the bytes after the first group. The first copy's
        // length depends on dataArray.Length, so the input less the first group must fit this buffer.
        byte[] array = new byte[290];
        // The first group is read straight from the input at index 0; all later groups come from
        // the working buffer.
        ecg.GetDataFromByteArray(dataArray);
        // Drops the 32 bytes of the first group; when the input is shorter than 322 bytes the rest
        // of the buffer stays zero.
        Array.Copy(dataArray, arrh_ecg_group.size, array, 0, dataArray.Length - arrh_ecg_group.size);
        ecg12.GetDataFromByteArray(array);
        // Left shift within one array; Array.Copy keeps overlapping copies correct, and the last
        // ecg_12_group.size bytes keep their old values instead of being cleared.
        Array.Copy(array, ecg_12_group.size, array, 0, array.Length - ecg_12_group.size);
        for (int i = 0; i < 2;i++ )
        {
            // Each pass reads one pressure group at index 0 and then shifts it out, so the second
            // pass sees the next 14 bytes.
            p78[i].GetDataFromByteArray(array);
            Array.Copy(array, p_group.size, array, 0, array.Length - p_group.size);
        }
        SpO2_ch2.GetDataFromByteArray(array);
        Array.Copy(array, SpO2_p1_group.size, array, 0, array.Length - SpO2_p1_group.size);
        for (int i = 0; i < 2; i++) 
        {
            t56[i].GetDataFromByteArray(array);
            Array.Copy(array, t_group.size, array, 0, array.Length - t_group.size);
        }
        // By now 30 + 28 + 14 + 16 = 88 bytes of the buffer were consumed, so these 192 bytes are
        // input bytes 120 to 311.
        Array.Copy(array, 0, reserved, 0, 192);
    }
    #endregion
}

/// <summary>
/// 肌松 class6/class7 
/// </summary>
public class nmt2_group : group_class
{
    /// <summary>
    /// Twenty-four bytes: header plus nine 16-bit values at offsets 6 through 22.
    /// </summary>
    public static int size = group_hdr.size + 18;

    public short reserved;
    public short nmt_t1;
    public short nmt_t2;
    public short nmt_t3;
    public short nmt_t4;
    public short nmt_resv1;
    public short nmt_resv2;
    public short nmt_resv3;
    public short nmt_resv4;

    #region 接收数据结构体解析相关的方法 

    public override void GetDataFromByteArray(byte[] dataArray)
    {
        base.GetDataFromByteArray(dataArray);
        reserved = BitConverter.ToInt16(dataArray, group_hdr.size);
        nmt_t1 = BitConverter.ToInt16(dataArray, group_hdr.size + 2);
        nmt_t2 = BitConverter.ToInt16(dataArray, group_hdr.size + 4);
        nmt_t3 = BitConverter.ToInt16(dataArray, group_hdr.size + 6);
        nmt_t4 = BitConverter.ToInt16(dataArray, group_hdr.size + 8);
        nmt_resv1 = BitConverter.ToInt16(dataArray, group_hdr.size + 10);
        nmt_resv2 = BitConverter.ToInt16(dataArray, group_hdr.size + 12);
        nmt_resv3 = BitConverter.ToInt16(dataArray, group_hdr.size + 14);
        nmt_resv4 = BitConverter.ToInt16(dataArray, group_hdr.size + 16);
    }
    #endregion
}
/// <summary>
/// Seventy-two bytes: header, one 16-bit value at offset 6, then four 16-byte channel blocks from
/// offset 8.
/// </summary>
public class eeg_group : group_class
{
    public static int size = group_hdr.size + 2 + eeg_channel.size * 4;
    public eeg_channel eeg1 = new eeg_channel();
    public eeg_channel eeg2 = new eeg_channel();
    public eeg_channel eeg3 = new eeg_channel();
    public eeg_channel eeg4 = new eeg_channel();
    short femg;

    #region 接收数据结构体解析相关的方法
    public override void GetDataFromByteArray(byte[] dataArray)
    {
        base.GetDataFromByteArray(dataArray);
        femg = BitConverter.ToInt16(dataArray, group_hdr.size);
        // Shifts within the caller's own array, overwriting its first bytes; after this call
        // dataArray no longer holds the header at index 0.
        Array.Copy(dataArray, group_hdr.size + 2, dataArray, 0, eeg_channel.size * 4);
        eeg1.GetDataFromByteArray(dataArray);
        // Each step drops one 16-byte channel and keeps only the ones left: 48, then 32, then 16
        // bytes, so every channel parser reads from index 0.
        Array.Copy(dataArray, eeg_channel.size, dataArray, 0, eeg_channel.size * 3);
        eeg2.GetDataFromByteArray(dataArray);
        Array.Copy(dataArray, eeg_channel.size, dataArray, 0, eeg_channel.size * 2);
        eeg3.GetDataFromByteArray(dataArray);
        Array.Copy(dataArray, eeg_channel.size, dataArray, 0, eeg_channel.size);
        eeg4.GetDataFromByteArray(dataArray);
    }
    #endregion
}
/// <summary>
/// Sixteen-byte block of eight 16-bit values always read from index 0; eeg_group moves each block
/// there before calling.
/// </summary>
public class eeg_channel
{
    public static int size = 16;
    public short ampl;
    public short sef;
    public short mf;
    public short delta_proc;
    public short theta_proc;
    public short alpha_proc;
    public short beta_proc;
    public short bsr;

    #region 接收数据结构体解析相关的方法
    public void GetDataFromByteArray(byte[] dataArray)
    {
        ampl = BitConverter.ToInt16(dataArray, 0);
        sef = BitConverter.ToInt16(dataArray, 2);
        mf = BitConverter.ToInt16(dataArray, 4);
        delta_proc = BitConverter.ToInt16(dataArray, 6);
        theta_proc = BitConverter.ToInt16(dataArray, 8);
        alpha_proc = BitConverter.ToInt16(dataArray, 10);
        beta_proc = BitConverter.ToInt16(dataArray, 12);
        bsr = BitConverter.ToInt16(dataArray, 14);
    }
    #endregion
}
/// <summary>
/// Sixteen bytes: header plus five 16-bit values at offsets 6 through 14.
/// </summary>
public class eeg_bis_group : group_class
{
    public static int size = group_hdr.size + 10;

    public short bis;
    public short sqi_val;
    public short emg_val;
    public short sr_val;
    public short reserved;

    #region 接收数据结构体解析相关的方法
    public override void GetDataFromByteArray(byte[] dataArray)
    {
        base.GetDataFromByteArray(dataArray);
        bis = BitConverter.ToInt16(dataArray,group_hdr.size);
        sqi_val = BitConverter.ToInt16(dataArray,group_hdr.size + 2);
        emg_val = BitConverter.ToInt16(dataArray,group_hdr.size + 4);
        sr_val = BitConverter.ToInt16(dataArray,group_hdr.size + 6);
        reserved = BitConverter.ToInt16(dataArray, group_hdr.size + 8);
    }
    #endregion
}
