namespace CPubBattery.APIInstrument;


/// <summary>
/// 设备、电池模式标识
/// </summary>
public enum TDevModeFunc
{
    /// <summary>
    /// The numbers may be persisted or exchanged, so keep the existing values fixed.
    /// </summary>
    None = 0,
    Power = 1,
    Charge = 2,
    SOC = 3,
    SEQ = 4,
    Battery = 5,
    QC = 6,
    Sweep = 7,
    // 020_IXSATRA's DCR mode, which no member above means
    DCR = 8,

    // The modules name the members so (017_N8330, 019_N8352, 020_IXSATRA, 021_N9000)
    dmAny = None,
    MF_Power = Power, MF_POWER = Power, tmf_Power = Power, devFuncMF = Power, mfOutputHold = Power,
    mfPower = Power, __POWER = Power, dmPower = Power, ttPower = Power, MFPower = Power,
    mfCharge = Charge, __CHARGE = Charge, dmfCharge = Charge, ttCharge = Charge, MFBatChg = Charge,
    mfSOC = SOC, CFOCP = SOC, __SOC = SOC, dmSOC = SOC, dmfSOC = SOC, ttSOC = SOC, MFBatSOC = SOC,
    mfSEQ = SEQ, CFSEQ = SEQ, __SEQ = SEQ, dmSEQ = SEQ, dmfSeqX = SEQ, VSeq = SEQ, ttSEQ = SEQ, MFBatSEQ = SEQ,
    mfBattery = Battery, ttBattery = Battery, MFBatLoop = Battery,
    MF_Sweep = Sweep, MF_SWEEP = Sweep, DevSweep = Sweep, asMFSweep = Sweep,
    dmDCR = DCR,
}
