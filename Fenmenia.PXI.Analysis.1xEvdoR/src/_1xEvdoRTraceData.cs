using System.Linq;

namespace Fenmenia.PXI.Analysis
{
    /// <summary>
    /// Enumeration specifying various trace values that can be retrieved from the 1xEV-DO Rev A instrument
    /// </summary>
    /// <remarks>
    /// This enum is defined in <b><i>B1xEvdoRanalysis.h.</i></b>
    /// </remarks>
    public enum _1xEvdoRTraceData
    {
        /// <summary>
        /// Relative code domain power </summary>
        CodeDomainPower = 0,
        /// <summary>
        /// Relative code domain error </summary>
        CodeDomainError = 1,
        /// <summary>
        /// Raw measured I/Q data trace </summary>
        MeasuredIQ = 2,
        /// <summary>
        /// Ideal I/Q data trace </summary>
        ReferenceIQ = 3,
        /// <summary>
        /// Raw measured QPSK I/Q data trace </summary>
        MeasuredQPSKIQ = 4,
        /// <summary>
        /// Ideal QPSK I/Q data trace </summary>
        ReferenceQPSKIQ = 5,
        /// <summary>
        /// Spectrum vs. frequency data trace (Rev A only) </summary>
        SpectrumForMask = 6,
        /// <summary>
        /// Spectral mask as applied to the spectrum (Rev A only) </summary>
        SpectralMask = 7,
        /// <summary>
        /// A Bitfield value indicating the spectral mask fail points (Rev A only) </summary>
        MaskFailPoints = 8,
        /// <summary>
        /// Adjacent Channel Power Ratio results (Rev A only) </summary>
        Acpr = 9,
        /// <summary>
        /// Complementary Cumulative Distribution Function results (Rev A only) </summary>
        Ccdf = 10,
        /// <summary>
        /// Raw frequency vs. amplitude spectrum data trace (Rev A only) </summary>
        RawSpectrum = 11,
        /// <summary>
        /// Synonym for SpectrumForMask </summary>
        Spectrum = 6,
    }
}
