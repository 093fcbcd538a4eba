namespace DALLEMEX
{
    /// <summary>
    /// Where the records come from: a recorded .dat file (the dialog's File button, tag 0) or the
    /// monitor on the serial port (Live, tag 1).
    /// </summary>
    public enum OpMode
    {
        File,
        Live
    }

    /// <summary>
    /// The window applied before the FFT, in the order of the keys of FFTOptions.
    /// </summary>
    public enum FftFilter
    {
        None,
        Hann,
        Bartlett,
        FlatTop,
        Hamming,
        BlackmanNuttall,
        Triangular
    }
}
