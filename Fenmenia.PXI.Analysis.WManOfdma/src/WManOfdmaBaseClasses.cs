using System;
using Fenmenia.PXI.Analysis;
using Fenmenia.PXI.Analysis.Common;

namespace Fenmenia.PXI.Analysis
{


	/// <summary>
	/// 
	///Defines the behaviour of the DL zone configuration object
	/// </summary>
	public class WManOfdmaDLZone :WManOfdmaBase
	{
		private int zoneID;

		private WManOfdmaDLBurstCollection dLBurst=null;

		/// <summary>
		/// A zone wrapper holds only the shared handle and its ID; all state lives in the native
		/// library and every property read or write goes through it.
		/// </summary>
		internal WManOfdmaDLZone(IntPtr objectHandle,int zoneID):base(objectHandle)
		{
			this.zoneID = zoneID;
		}

		/// <summary>
		/// Retrieve the zone type.
		///A zone of PUSC allocates one burst for data transmission; bursts are allocated for the four main segment 
		///types.
		///A Zone of type ZonePusc may be divided into a mixture of 3-symbol, 2-symbol or 1-symbol bursts because the 
		///preamble, (if present, must occupy the first symbol of the zone. If the first burst contains 1 symbol, it 
		///will be interpreted as a preamble. Otherwise it will be interpreted as a DL-MAP. 
		///If the number of symbols in a Zone is odd, the first burst may contain 1 symbol, the others all containing 
		///2 symbols.
		///If the number of symbols in a Zone is not divisible by 3, including unity (so that the zonewould contain 
		///one 3-symbol burst, one 2-symbol burst and one 1-symbol burst); each burst contains two symbols.
		///For each of the four standard preamble/carrier allocations; two alternative FUSCzones allowing for 
		///2-symbol bursts and 3-symbol bursts are available.
		/// </summary>
		public WManOfdmaZoneType Type
		{
			// Read only here; the zone type can be changed only by deleting and re-adding the
			// zone.
			get 
			{
				WManOfdmaZoneType returnVal;
				Utility.CheckError(Imports.afWManOfdmaDll_DL_Zone_Type_Get(Handle,zoneID,out returnVal));
				return returnVal;
			}
		 
		}

		/// <summary>
		/// Size of the zone, in terms of number of symbols. Associated with an SS for analysis purposes.
		///The zones are addressed via a flexible symbol slot concept. Each zone contained within the low-level 
		///synchronisation frame is given a number of OFDMA symbols.
		///In order to avoid overlap of the zones, a start symbol is required. Obviously, the start symbol for the 
		///next zone is the end symbol of the previous zone. 
		///Additionally, because the zones are allocated from the start of the 'progressive' frame, the first zone 
		///must be given a start character (ie symbol 1).
		/// </summary>
		public int NumSymbols
		{
			get 
			{
				Int32 returnVal;
				Utility.CheckError(Imports.afWManOfdmaDll_DL_Zone_NumSymbols_Get(Handle,zoneID,out returnVal));
				return returnVal;
			}
			set 
			{
				Utility.CheckError(Imports.afWManOfdmaDll_DL_Zone_NumSymbols_Set(Handle,zoneID,value));
			}
		}
		/// <summary>
		/// Start time of the zone, in terms of symbol clock periods. Reference time origin is the frame sync, as 
		///carried by the FCH/preamble.
		/// </summary>
		public int SymbolOffset
		{
			get 
			{
				Int32 returnVal;
				Utility.CheckError(Imports.afWManOfdmaDll_DL_Zone_SymbolOffset_Get(Handle,zoneID,out returnVal));
				return returnVal;
			}
			set 
			{
				Utility.CheckError(Imports.afWManOfdmaDll_DL_Zone_SymbolOffset_Set(Handle,zoneID,value));
			}
		}

		/// <summary>
		/// PermutationBase for PUSC; otherwise FCH PermutationBase that applies to the whole frame (iDCD PermutationBase). 
		///Default= -1 which implies prbsID==CellID%32 for PUSC. It is not needed for AMC.
		/// </summary>
		public int PermBase
		{
			get 
			{
				Int32 returnVal;
				Utility.CheckError(Imports.afWManOfdmaDll_DL_Zone_PermBase_Get(Handle,zoneID,out returnVal));
				return returnVal;
			}
			set 
			{
				Utility.CheckError(Imports.afWManOfdmaDll_DL_Zone_PermBase_Set(Handle,zoneID,value));
			}
		}
		/// <summary>
		/// Maximum number of sub channels across the width of a signal. Indicator of the maximum number of bursts that
		///can be transmitted in a symbol slot.
		/// </summary>
		public int MaxNumSubchannels
		{
			get 
			{
				Int32 returnVal;
				Utility.CheckError(Imports.afWManOfdmaDll_DL_Zone_MaxNumSubchannels_Get(Handle,zoneID,out returnVal));
				return returnVal;
			}
		}

		/// <summary>
		/// Set to True for measurements requiring a zone to use all available subchannels (FUSC, in the accelerated 
		///sense a subset of sub channels can be signalled, but this is not a requirement for Fenmenia analysis). 
		///This overrides the user specified (SS) PRBSID. The PRBS used here is the a.c.f-001 VSS definition.
		/// </summary>
		public bool PuscUseAllSubchannels
		{
			get 
			{
				Int32 returnVal;
				Utility.CheckError(Imports.afWManOfdmaDll_DL_Zone_Pusc_UseAllSubchannels_Get(Handle,zoneID,out returnVal));
				// Only zero maps to false; any other value from the native call, including -1 and
				// 1, is treated as true.
				if(returnVal==0)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
			set 
			{
				// The native setter takes -1 for true and 0 for false; the getter reads any
				// nonzero value as true, so 1 coming back from the library also reads as true.
				Utility.CheckError(Imports.afWManOfdmaDll_DL_Zone_Pusc_UseAllSubchannels_Set(Handle,zoneID,value==true?-1:0));
			}
		}

		/// <summary>
		/// PRBS ID. This is a generalised carrier numbering scheme that forms part of the Fenmenia analysis 
		///capability.
		///A context sensitive value applies
		///1) iDCD length excluding preamble for FUSC, which allocates a burst to every sub channel.
		///2) iDCD length for PUSC, first relates to AMCs; thus with a 3 carrier group, the 8 QPSK bursts BR1:LN1/LN2/LN3; 
		///BR2:LN1/LN2/LN3 BR3:LN1/LN2/LN3 BN1:LN1/LN2 would have prbsID of [1 2 3 4 5 6 7 8] and the 4 16QAM 
		///bursts BN2:LN2/LN3 BR4:LN1/LN2/LN3 would have prbsID of [4 5 6 7] of the iDCD.
		///3) iDCD length for PUSC, there is an overriding invalid subset capability, 0 bursts placed in a sub channel 
		///in a symbol and 0 power are also interpreted as prbsID=-1
		///4) band AMC, essentially a subset of iDCD lengths if AMC has less sub channels than the FUSC
		///5) recursively for zones in a frame
		///6) Equal to PAR init for preamble 
		///7) Overridden a PusUseAllSubchannels is TRUE
		/// </summary>
		public int PrbsID
		{
			get 
			{
				Int32 returnVal;
				Utility.CheckError(Imports.afWManOfdmaDll_DL_Zone_PrbsID_Get(Handle,zoneID,out returnVal));
				return returnVal;
			}
			set 
			{
				Utility.CheckError(Imports.afWManOfdmaDll_DL_Zone_PrbsID_Set(Handle,zoneID,value));
			}
		}

		/// <summary>
		/// Add a burst configuration to the zone.
		/// </summary>
		/// <param name="burstID">Identify the burst.</param>
		/// <param name="numSymbols">number of OFDMA symbols forming the burst</param>
		/// <param name="numSubchannels">number of sub-channels forming the burst. This parameter is used for FUSC bursts. For PUSC zones use the 
		///PuscUseAllSubchannels method.</param>
		/// <param name="symbolOffset">relative start of burst in the zone. equals the first symbol of the zone for the first burst.</param>
		/// <param name="subchannelOffset">relative start of the burst from the first sub channel in the zone. 
		///The burst start is zero based indexed, file byte stream indexed and list indexed.</param>
		/// <param name="modulationType">
		/// Sets the modulation type. BPSK / QPSK / 16QAM / 64QAM
		/// </param>
		public void AddBurst(int burstID,
			int numSymbols,
			int numSubchannels,
			int symbolOffset,
			int subchannelOffset,
			Common.WManModType modulationType)
		{
			// Arguments go straight to the library with no local checks; an invalid combination is
			// reported only through CheckError.
			Utility.CheckError(Imports.afWManOfdmaDll_DL_Zone_AddBurst(Handle,zoneID,
				burstID,
				numSymbols,
				numSubchannels,
				symbolOffset,
				subchannelOffset,
				modulationType));
		}

		/// <summary>
		/// Delete a burst from the zone.
		/// </summary>
		/// <param name="burstID">The burstID</param>
		public void DeleteBurst(int burstID)
		{
			Utility.CheckError(Imports.afWManOfdmaDll_DL_Zone_DeleteBurst(Handle,zoneID,burstID));
		}

		/// <summary>
		/// Remove all burst configurations from the zone.
		/// </summary>
		public void DeleteAllBursts()
		{
			// The native bursts go, but cached burst wrappers in the Burst collection stay and
			// will address IDs that no longer exist until re-added.
			Utility.CheckError(Imports.afWManOfdmaDll_DL_Zone_DeleteAllBursts(Handle,zoneID));
		}

		/// <summary>
		/// Collection of burst configuration objects.
		/// </summary>
		public WManOfdmaDLBurstCollection Burst
		{
			get 
			{
				// The burst collection is built lazily and kept for the life of this zone wrapper,
				// so its cache survives DeleteBurst and AddBurst calls; stale wrappers stay valid
				// objects but their calls go to whatever the library now holds for that ID.
				if(dLBurst==null)
					dLBurst=new WManOfdmaDLBurstCollection(Handle,zoneID);
				return dLBurst;
			}
		}

	}

	/// <summary>
	/// Defines the behaviour of the DL zone configuration collection
	/// </summary>
	public class WManOfdmaDLZoneCollection : WManOfdmaBase
	{

		/// <summary>
		/// Hashtable of DL zone objects
		/// </summary>
		private System.Collections.Hashtable objects=new System.Collections.Hashtable();

		internal WManOfdmaDLZoneCollection(IntPtr objectHandle):base(objectHandle)
		{	}


		/// <summary>
		/// Use this property to access an individual zone config object
		/// </summary>
		public WManOfdmaDLZone this[int zoneID]
		{
			get
			{
				// Zone objects are created on first access and cached by ID, so repeated indexing
				// returns the same instance; this does not create the zone in the library, it only
				// binds the ID to the shared handle.
				WManOfdmaDLZone returnvalue=(WManOfdmaDLZone)objects[zoneID];
				if(returnvalue==null)
				{
					// Any zoneID is accepted here; whether it names a real zone is only known when
					// a property call reaches the library and CheckError reports a failure.
					returnvalue=new WManOfdmaDLZone(Handle,zoneID);
					objects[zoneID]=returnvalue;
				}
				return returnvalue;
			}
		}

	}

	/// <summary>
	/// 
	///Defines the behaviour of the configuration options for the DL burst.
	/// </summary>
	public class WManOfdmaDLBurst:WManOfdmaBase
	{
		private int burstID,zoneID;

		internal WManOfdmaDLBurst(IntPtr objectHandle,int burstID,int zoneID):base(objectHandle)
		{
			this.burstID = burstID;
			this.zoneID = zoneID;
		}

		/// <summary>
		/// Number of OFDMA (progressive frame numbering) symbols forming the burst. Does not imply 
		///symbol-by-symbol OFDM symbol generation.
		/// </summary>
		public int NumSymbols
		{
			get 
			{
				int returnVal;
				Utility.CheckError(Imports.afWManOfdmaDll_DL_Zone_Burst_NumSymbols_Get(Handle,zoneID,burstID,out returnVal));
				return returnVal;
			}
			set 
			{
				Utility.CheckError(Imports.afWManOfdmaDll_DL_Zone_Burst_NumSymbols_Set(Handle,zoneID,burstID,value));
			}
		}

		/// <summary>
		/// Number of sub channels forming the burst. Identifies active/not active for FUSC. Note 
		///that FUSC normally expains an iDCD (q.v) FCH with all the sub channels activated. The 
		///iCDC may contain noisy invalid burst configurations to annoy rudimentary burst 
		///detection.
		/// </summary>
		public int NumSubchannels
		{
			get 
			{
				int returnVal;
				Utility.CheckError(Imports.afWManOfdmaDll_DL_Zone_Burst_NumSubchannels_Get(Handle,zoneID,burstID,out returnVal));
				return returnVal;
			}
			set
			{
				Utility.CheckError(Imports.afWManOfdmaDll_DL_Zone_Burst_NumSubchannels_Set(Handle,zoneID,burstID,value));
			}
		}

		/// <summary>
		/// Start time of the burst OFDM symbols that form the burst.
		/// </summary>
		public int SymbolOffset
		{
			get 
			{
				int returnVal;
				Utility.CheckError(Imports.afWManOfdmaDll_DL_Zone_Burst_SymbolOffset_Get(Handle,zoneID,burstID,out returnVal));
				return returnVal;
			}
			set
			{
				Utility.CheckError(Imports.afWManOfdmaDll_DL_Zone_Burst_SymbolOffset_Set(Handle,zoneID,burstID,value));
			}
		}

		/// <summary>
		/// Relative start of the burst from the first sub channel in the zone. The burst start is zero 
		///based indexed, file based indexed and list indexed.
		/// </summary>
		public int SubchannelOffset
		{
			get 
				{
					int returnVal;
					Utility.CheckError(Imports.afWManOfdmaDll_DL_Zone_Burst_SubchannelOffset_Get(Handle,zoneID,burstID,out returnVal));
					return returnVal;
				}
			set
			{
				Utility.CheckError(Imports.afWManOfdmaDll_DL_Zone_Burst_SubchannelOffset_Set(Handle,zoneID,burstID,value));
			}

		}

		/// <summary>
		/// Defines the shape of the constellation. Must be FecBpsk, 
		///FecQpsk, Fec16Qam or Fec64Qam (q.v. WManModType).
		/// </summary>
		public Common.WManModType Modulation
		{
			get 
			{
				Common.WManModType returnVal;
				Utility.CheckError(Imports.afWManOfdmaDll_DL_Zone_Burst_Modulation_Get(Handle,zoneID,burstID,out returnVal));
				return returnVal;
			}
			set 
			{
				Utility.CheckError(Imports.afWManOfdmaDll_DL_Zone_Burst_Modulation_Set(Handle,zoneID,burstID,value));
			}
		}
	}

	/// <summary>
	/// Defines the behaviour of the DL burst configuration collection
	/// </summary>
	public class WManOfdmaDLBurstCollection:WManOfdmaBase
	{
		private int zoneID;
		private System.Collections.Hashtable objects=new System.Collections.Hashtable();
		
		internal WManOfdmaDLBurstCollection(IntPtr objectHandle,int zoneID):base(objectHandle)
		{
			this.zoneID=zoneID;
		}

		/// <summary>
		/// This property defines the bursts associated with one DL zone configuration
		/// </summary>
		public WManOfdmaDLBurst this[int burstID]
		{
			get
			{
				// Burst wrappers are cached per burst ID within this zone's collection; the same
				// burstID under another zone gets its own collection and its own wrapper.
				WManOfdmaDLBurst returnvalue=(WManOfdmaDLBurst)objects[burstID];
				if(returnvalue==null)
				{
					// Note the constructor order is burstID before zoneID, the reverse of the
					// native call order used inside the burst.
					returnvalue=new WManOfdmaDLBurst(Handle,burstID,zoneID);
					objects[burstID]=returnvalue;
				}
				return returnvalue;
			}
		}

	}

	/// <summary>
	/// 
	///Defines the behaviour of the UL Configuration Options
	/// </summary>
	public class WManOfdmaUplink:WManOfdmaBase
	{
		private WManOfdmaULZoneCollection uLZone=null;


		internal WManOfdmaUplink(IntPtr objectHandle):base(objectHandle)
		{	}


		/// <summary>
		/// Cell identifier within a multi-cell system. May have no physical meaning in the normal 
		///sense, due to the relaxation in the burst profile power as to safe exciting system 
		///performance. The cell ID is used for sector ID and Segment numbering. A valid range is 
		///speced in the parameter descriptions document. Default=0 for BS base station in 
		///Generation mode, Default=0 for SS subscriber station in Computation mode (&cell=-1 is 
		///not portable). This parameter is also used for auto and explicit FCH initialisation.
		/// </summary>
		public int CellID
		{
			get 
			{
				int returnVal;
				Utility.CheckError(Imports.afWManOfdmaDll_UL_CellID_Get(Handle,out returnVal));
				return returnVal;
			}
			set 
			{
				Utility.CheckError(Imports.afWManOfdmaDll_UL_CellID_Set(Handle,value));
			}
		}

		/// <summary>
		/// Sets the frame number for the UL subframe overriding the frame number within the OFDMA 
		///source signal. Default frame number to use for explicit FCH initialisation. When operating 
		///module in the FCH auto setup mode these parameters are ignored. Default=0.
		/// </summary>
		public int FrameNumber
		{
			get 
			{
				int returnVal;
				Utility.CheckError(Imports.afWManOfdmaDll_UL_FrameNumber_Get(Handle,out returnVal));
				return returnVal;
			}
			set 
			{
				Utility.CheckError(Imports.afWManOfdmaDll_UL_FrameNumber_Set(Handle,value));
			}
		}

		/// <summary>
		/// True - The module will automatically detect the frame number for the UL subframe within the OFDMA source signal.
		/// </summary>
		public bool FrameNumberAutoDetect
		{
			get 
			{
				int returnVal;
				Utility.CheckError(Imports.afWManOfdmaDll_UL_FrameNumber_AutoDetect_Get(Handle,out returnVal));
				if(returnVal==0)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
			set 
			{
				// True is sent as -1 and false as 0, matching the other boolean setters in these
				// classes.
				Utility.CheckError(Imports.afWManOfdmaDll_UL_FrameNumber_AutoDetect_Set(Handle,value==true?-1:0));
			}
		}

		/// <summary>
		/// Defines the channel equaliser. Values can be FecUlChEqModeNone, 
		///FecUlChEqMode1000 or FecUlChEqMode2000. For no channel equalisation, use 
		///FecUlChEqModeNone. Default = FecUlChEqModeNone.
		/// </summary>
		public Common.WManULChEqMode ChannelEqualiserMode
		{
			get 
			{
				Common.WManULChEqMode returnVal;
				Utility.CheckError(Imports.afWManOfdmaDll_UL_ChannelEqualiser_Mode_Get(Handle,out returnVal));
				return returnVal;
			}
			set 
			{
				Utility.CheckError(Imports.afWManOfdmaDll_UL_ChannelEqualiser_Mode_Set(Handle,value));
			}
		}

		/// <summary>
		/// Selects amplitude tracking for the pilot carriers within the sub channel. State = TRUE for 
		///amplitude and phase tracking. State = FALSE for no amplitude and phase 
		///tracking. 
		///Default = TRUE enabled.
		/// </summary>
		public bool PilotTrackingAmplitude
		{
			get 
			{
				int returnVal;
				Utility.CheckError(Imports.afWManOfdmaDll_UL_PilotTracking_Amplitude_Get(Handle,out returnVal));
				if(returnVal==0)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
			set 
			{
				// Same -1 / 0 encoding for true / false as the other boolean settings.
				Utility.CheckError(Imports.afWManOfdmaDll_UL_PilotTracking_Amplitude_Set(Handle,value==true?-1:0));
			}
		}

		/// <summary>
		/// Selects phase tracking for the pilot carriers within the sub channel. State = TRUE for 
		///amplitude and phase tracking. State = FALSE for no amplitude and phase 
		///tracking. 
		///Default = TRUE enabled.
		/// </summary>
		public bool PilotTrackingPhase
		{
			get 
			{
				int returnVal;
				Utility.CheckError(Imports.afWManOfdmaDll_UL_PilotTracking_Phase_Get(Handle,out returnVal));
				if(returnVal==0)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
			set 
			{
				// Same -1 / 0 encoding for true / false.
				Utility.CheckError(Imports.afWManOfdmaDll_UL_PilotTracking_Phase_Set(Handle,value==true?-1:0));
			}
		}

		/// <summary>
		/// Selects timing tracking for the pilot carriers within the sub channel. State = TRUE for 
		///timing tracking. State = FALSE for no timing tracking. 
		///Default = TRUE enabled.
		/// </summary>
		public bool PilotTrackingTiming
		{
			get 
			{
				int returnVal;
				Utility.CheckError(Imports.afWManOfdmaDll_UL_PilotTracking_Timing_Get(Handle,out returnVal));
				if(returnVal==0)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
			set 
			{
				// Same -1 / 0 encoding for true / false.
				Utility.CheckError(Imports.afWManOfdmaDll_UL_PilotTracking_Timing_Set(Handle,value==true?-1:0));
			}
		}
		/// <summary>
		/// Add a configuration object for a UL zone.
		/// </summary>
		/// <param name="zoneID">ID to identify the zone created.</param>
		/// <param name="zoneType">Type of the zone.</param>
		/// <param name="numSymbols">number of OFDMA symbols occupied by the zone. Associated with an SS for 
		///analysis purposes. The zones are addressed via a flexible symbol slot 
		///concept. 
		///Each zone contained within the low-level synchronisation frame is given a 
		///number of OFDMA symbols. 
		///In order to avoid overlap of the zones, a start symbol is required. 
		///Obviously, the start symbol for the next zone is the end symbol of the 
		///previous zone. 
		///Additionally, because the zones are allocated from the start of the 
		///'progressive' frame, the first zone must be given a start character (ie 
		///symbol 1).</param>
		/// <param name="symbolOffset">Start symbol for the alternate zones. 
		///The zones are allocated from the start of the 'progressive' frame, the first 
		///zone must be given a start symbol (ie symbol 1). 
		///For a TDD frame, UL and DL subframes occupy the same OFDMA symbol range. 
		///In an Fenmenia analysis capability UL and DL overlap is not viewed as an issue (the overlap of DL and UL implies 
		///a classical TDD frame will have non-deterministic measurements, which 
		///intuitively is true). 
		///Each zone contained within the low-level synchronisation frame is given a 
		///start symbol number. 
		///Default = 0 implies for the first zone defined, the zone will start at the 
		///start of the UL subframe. For subsequent zones they will be allocated from 
		///the end of the previous zone. 
		///Fenmenia analysis has a multi-zone capability that is not defined in the IEEE standard.</param>
		/// <param name="permBase">
		/// PermutationBase for the zone = FCHCell%32 for PUSC; 
		///otherwise = FCH PermutationBase. Default = 0. Not needed for AMC.0-15 
		///for BS to generate a signal use this base for PUSC otherwise ignore the parameter 
		///BS to Generate a signal permutation base = 0-15 
		///SS analysis &perm = -1 is an invalid input state. 
		///If AMC is selected, perm will be ignored as PermutationBase is not required. Leaving an invalid input state will multiple produce 
		///error messages if specified.
		/// </param>
		public void AddZone(int zoneID, WManOfdmaZoneType zoneType, int numSymbols, int symbolOffset, int permBase)
		{
			// Every argument is passed through unchanged; range and overlap checks are left to the
			// library, and a rejected zone surfaces as the error raised by CheckError.
			Utility.CheckError(Imports.afWManOfdmaDll_UL_AddZone(Handle,
				zoneID,
				zoneType,
				numSymbols,
				symbolOffset,
				permBase));
		}

		/// <summary>
		/// Delete an existing UL zone configuration object.
		/// </summary>
		/// <param name="zoneID">The zoneID</param>
		public void DeleteZone(int zoneID)
		{
			Utility.CheckError(Imports.afWManOfdmaDll_UL_DeleteZone(Handle,
				zoneID));
		}

		/// <summary>
		/// Delete all UL zone configurations currently configured.
		/// </summary>
		public void DeleteAllZones()
		{
			// Clears the zones in the library only; the wrappers cached by the Zone collection
			// remain and keep their IDs.
			Utility.CheckError(Imports.afWManOfdmaDll_UL_DeleteAllZones(Handle));
		}

		/// <summary>
		/// Collection of UL zone configurations.
		/// </summary>
		public WManOfdmaULZoneCollection Zone
		{
			get 
			{
				// Built once and reused, so every caller sees the same zone cache for this uplink
				// handle.
				if(uLZone==null)
					uLZone=new WManOfdmaULZoneCollection(Handle);
				return uLZone;
			}
		}

	}

	/// <summary>
	/// Defines the behaviour of the UL zone configuration
	/// </summary>
	public class WManOfdmaULZone:WManOfdmaBase
	{
		private int zoneID;
		private WManOfdmaULBurstCollection uLBurst=null;

		internal WManOfdmaULZone(IntPtr objectHandle,int zoneID):base(objectHandle)
		{
			this.zoneID = zoneID;
		}

		/// <summary>
		/// Zone type. Can only be reconfigured using Add/Delete Zone. 
		///<para>A zone of PUSC allocates one burst for data transmission; bursts are allocated for the four main 
		///segment types.</para>
		///<para>A Zone of type ZonePusc may be divided into a mixture of 3-symbol, 2-symbol or 1-symbol bursts 
		///because the preamble, if present, must occupy the first symbol of the zone. If the first burst contains 1 
		///symbol, it will be interpreted as a preamble. Otherwise it will be interpreted as a DL-MAP. 
		///If the number of symbols in a Zone is odd, the first burst may contain 1 symbol, the others all 
		///containing 2 symbols. 
		///If the number of symbols in a Zone is not divisible by 3, including unity (so that the zone would contain 
		///one 3-symbol burst, one 2-symbol burst and one 1-symbol burst); each burstcontains two symbols. </para>
		///<para>For each of the four standard preamble/carrier allocations; two alternative FUSC zones allowing for 
		///2-symbol bursts and 3-symbol bursts are available.</para>
		///<para>File based configurations MUST provide exactly five preambles; one being unassigned for the FCH for 
		///FUSC only. </para>
		///<para>Each Segment is numbered according to the cell ID.</para>
		/// </summary>
		public WManOfdmaZoneType Type
		{
			get 
			{
				WManOfdmaZoneType returnVal;
				Utility.CheckError(Imports.afWManOfdmaDll_UL_Zone_Type_Get(Handle,zoneID,out returnVal));
				return returnVal;
			}
		 
		}

		/// <summary>
		/// Size of the zone, in terms of number of symbols. Associated with an SS for analysis purposes.
		///The zones are addressed via a flexible symbol slot concept. Each zone contained within the low-level 
		///synchronisation frame is given a number of OFDMA symbols.
		///In order to avoid overlap of the zones, a start symbol is required. Obviously, the start symbol for the 
		///next zone is the end symbol of the previous zone. 
		///Additionally, because the zones are allocated from the start of the 'progressive' frame, the first zone 
		///must be given astart symbol (ie symbol 1).
		/// </summary>
		public int NumSymbols
		{
			get 
			{
				int returnVal;
				Utility.CheckError(Imports.afWManOfdmaDll_UL_Zone_NumSymbols_Get(Handle,zoneID,out returnVal));
				return returnVal;
			}
			set 
			{
				Utility.CheckError(Imports.afWManOfdmaDll_UL_Zone_NumSymbols_Set(Handle,zoneID,value));
			}
		}

		/// <summary>
		/// Start time of the zone, in terms of symbol clock periods. 
		///Reference time origin is the frame sync, as carried by the FCH/preamble.
		/// </summary>
		public int SymbolOffset
		{
			get 
			{
				int returnVal;
				Utility.CheckError(Imports.afWManOfdmaDll_UL_Zone_SymbolOffset_Get(Handle,zoneID,out returnVal));
				return returnVal;
			}
			set 
			{
				Utility.CheckError(Imports.afWManOfdmaDll_UL_Zone_SymbolOffset_Set(Handle,zoneID,value));
			}
		}

		/// <summary>
		/// PermutationBase for PUSC; otherwise FCH PermutationBase that applies to the whole frame 
		///(iDCD PermutationBase). Default= -1 which implies prbsID==CellID%32 for PUSC. It is not 
		///needed for AMC.
		/// </summary>
		public int PermBase
		{
			get 
			{
				int returnVal;
				Utility.CheckError(Imports.afWManOfdmaDll_UL_Zone_PermBase_Get(Handle,zoneID,out returnVal));
				return returnVal;
			}
			set 
			{
				Utility.CheckError(Imports.afWManOfdmaDll_UL_Zone_PermBase_Set(Handle,zoneID,value));
			}
		}

		/// <summary>
		/// Maximum number of sub channels across the width of a signal. Indicator of the maximum number of 
		///bursts that can be transmitted in a symbol slot.
		/// </summary>
		public int MaxNumSubchannels
		{
			get 
			{
				int returnVal;
				Utility.CheckError(Imports.afWManOfdmaDll_UL_Zone_MaxNumSubchannels_Get(Handle,zoneID,out returnVal));
				return returnVal;
			}
		}

		/// <summary>
		/// Add a burst configuration.
		/// </summary>
		/// <param name="burstID">
		/// Identify the burst.
		/// </param>
		/// <param name="numSymbols">Number of OFDMA (progressive frame numbering) symbols forming the burst. Does not 
		///imply symbol-by-symbol OFDM symbol generation.</param>
		/// <param name="numSubchannels">Number of sub channels forming the burst. Identifies active/not active for FUSC. Note 
		///that FUSC normally expains an iDCD (q.v) FCH with all the sub channels 
		///activated. The iCDC may contain noisy invalid burst configurations to annoy 
		///rudimentary burst detection.</param>
		/// <param name="symbolOffset">Start time of the burst OFDM symbols that form the burst. Relative to the zone start. For the 
		///first burst = zone Start. NOTE: symOffset is file based index, byte stream index, list index and zero based 
		///index.</param>
		/// <param name="subchannelOffset">Relative start of the burst from the first sub channel in the zone. The burst start is zero 
		///based indexed, file based indexed and list indexed.
		/// </param>
		/// <param name="modulationType">
		/// Defines the shape of the constellation. 
		///Must be FecBpsk, FecQpsk, Fec16Qam or Fec64Qam (q.v. WManModType). NOTE: exact constellation will vary if, 
		///for example one burst is detected as requiring 32QAM or 64QAM 
		///AMC; such parameters will be ignored by Fec16Qam and Fec64Qam. Only 
		///generator mode 616 would detect this burst re-mapping to 16QAM 
		///Preamble BPSK power meterings will take into account the fact the preamble 
		///is always 1.4 UL other fixed levels defined by FecBpsk also apply
		///</param>
		public void AddBurst(int burstID,
			int numSymbols,
			int numSubchannels,
			int symbolOffset,
			int subchannelOffset,
			Common.WManModType modulationType)
		{
			// As for DL bursts, no local validation; CheckError turns a failing native status into
			// an error.
			Utility.CheckError(Imports.afWManOfdmaDll_UL_Zone_AddBurst(Handle,zoneID,
				burstID,
				numSymbols,
				numSubchannels,
				symbolOffset,
				subchannelOffset,
				modulationType));
		}

		/// <summary>
		/// Delete a burst configuration.
		/// </summary>
		/// <param name="burstID">The burstID</param>
		public void DeleteBurst(int burstID)
		{
			Utility.CheckError(Imports.afWManOfdmaDll_UL_Zone_DeleteBurst(Handle,zoneID,burstID));
		}

		/// <summary>
		/// Remove all burst configurations.
		/// </summary>
		public void DeleteAllBursts()
		{
			Utility.CheckError(Imports.afWManOfdmaDll_UL_Zone_DeleteAllBursts(Handle,zoneID));
		}

		/// <summary>
		/// Collection of burst configurations.
		/// </summary>
		public WManOfdmaULBurstCollection Burst
		{
			get 
			{
				// Lazily created and kept; holds this zone's ID so every burst wrapper it hands
				// out addresses this zone.
				if(uLBurst==null)
					uLBurst=new WManOfdmaULBurstCollection(Handle,zoneID);
				return uLBurst;
			}
		}
	}

	/// <summary>
	/// Defines the behaviour of the UL zone configuration collection
	/// </summary>
	public class WManOfdmaULZoneCollection:WManOfdmaBase
	{
		/// <summary>
		/// Hashtable of UL zone objects
		/// </summary>
		private System.Collections.Hashtable objects=new System.Collections.Hashtable();

		internal WManOfdmaULZoneCollection(IntPtr objectHandle):base(objectHandle)
		{	}


		/// <summary>
		/// Use this property to access an individual zone config object
		/// </summary>
		public WManOfdmaULZone this[int zoneID]
		{
			get
			{
				// Same lazy cache as the DL zone collection: a wrapper exists for every ID ever
				// indexed, even one later removed with DeleteZone or never added.
				WManOfdmaULZone returnvalue=(WManOfdmaULZone)objects[zoneID];
				if(returnvalue==null)
				{
					returnvalue=new WManOfdmaULZone(Handle,zoneID);
					objects[zoneID]=returnvalue;
				}
				return returnvalue;
			}
		}

	}

	/// <summary>
	/// 
	///Defines the behaviour of the configuration options for the UL burst.
	/// </summary>
	public class WManOfdmaULBurst:WManOfdmaBase
	{
		private int burstID,zoneID;

		internal WManOfdmaULBurst(IntPtr objectHandle,int burstID,int zoneID):base(objectHandle)
		{
			this.burstID = burstID;
			this.zoneID = zoneID;
		}

		/// <summary>
		/// Number of OFDMA (progressive frame numbering) symbols forming the burst. Does not imply 
		///symbol-by-symbol OFDM symbol generation.
		/// </summary>
		public int NumSymbols
		{
			get 
			{
				int returnVal;
				Utility.CheckError(Imports.afWManOfdmaDll_UL_Zone_Burst_NumSymbols_Get(Handle,zoneID,burstID,out returnVal));
				return returnVal;
			}
			set 
			{
				Utility.CheckError(Imports.afWManOfdmaDll_UL_Zone_Burst_NumSymbols_Set(Handle,zoneID,burstID,value));
			}
		}

		/// <summary>
		/// Number of sub channels forming the burst. Identifies active/not active for FUSC. Note 
		///that FUSC normally explains an iDCD (q.v) FCH with all the sub channels activated. The 
		///iCDC may contain noisy invalid burst configurations to annoy rudimentary burst 
		///detection.
		/// </summary>
		public int NumSubchannels
		{
			get 
			{
				int returnVal;
				Utility.CheckError(Imports.afWManOfdmaDll_UL_Zone_Burst_NumSubchannels_Get(Handle,zoneID,burstID,out returnVal));
				return returnVal;
			}
			set
			{
				Utility.CheckError(Imports.afWManOfdmaDll_UL_Zone_Burst_NumSubchannels_Set(Handle,zoneID,burstID,value));
			}
		}

		/// <summary>
		/// Start time of the burst OFDM symbols that form the burst.
		/// </summary>
		public int SymbolOffset
		{
			get 
			{
				int returnVal;
				Utility.CheckError(Imports.afWManOfdmaDll_UL_Zone_Burst_SymbolOffset_Get(Handle,zoneID,burstID,out returnVal));
				return returnVal;
			}
			set
			{
				Utility.CheckError(Imports.afWManOfdmaDll_UL_Zone_Burst_SymbolOffset_Set(Handle,zoneID,burstID,value));
			}
		}

		/// <summary>
		/// Relative start of the burst from the first sub channel in the zone. The burst start is zero 
		///based indexed, file based indexed and list indexed.
		/// </summary>
		public int SubchannelOffset
		{
			get 
				{
					int returnVal;
					Utility.CheckError(Imports.afWManOfdmaDll_UL_Zone_Burst_SubchannelOffset_Get(Handle,zoneID,burstID,out returnVal));
					return returnVal;
				}
			set
			{
				Utility.CheckError(Imports.afWManOfdmaDll_UL_Zone_Burst_SubchannelOffset_Set(Handle,zoneID,burstID,value));
			}

		}

		/// <summary>
		/// Defines the shape of the constellation. Must be FecBpsk, 
		///FecQpsk, Fec16Qam or Fec64Qam (q.v. WManModType). NOTE: exact constellation will vary if, 
		///for example one burst is detected as requiring 32QAM or 64QAM 
		///AMC; such parameters will be ignored by Fec16Qam and Fec64Qam. Only 
		///generator mode 616 would detect this burst re-mapping to 16QAM 
		///Preamble BPSK power meterings will take into account the fact the preamble 
		///is always 1.4 UL other fixed levels defined by FecBpsk also apply
		/// </summary>
		public Common.WManModType Modulation
		{
			get 
			{
				Common.WManModType returnVal;
				Utility.CheckError(Imports.afWManOfdmaDll_UL_Zone_Burst_Modulation_Get(Handle,zoneID,burstID,out returnVal));
				return returnVal;
			}
			set 
			{
				Utility.CheckError(Imports.afWManOfdmaDll_UL_Zone_Burst_Modulation_Set(Handle,zoneID,burstID,value));
			}
		}
	}

	/// <summary>
	/// Defines the behaviour of the UL burst configuration collection
	/// </summary>
	public class WManOfdmaULBurstCollection:WManOfdmaBase
	{
		private int zoneID;
		private System.Collections.Hashtable objects=new System.Collections.Hashtable();

		internal WManOfdmaULBurstCollection(IntPtr objectHandle,int zoneID):base(objectHandle)
		{
			this.zoneID=zoneID;
		}

		/// <summary>
		/// This property defines the bursts associated with one UL zone configuration
		/// </summary>
		public WManOfdmaULBurst this[int burstID]
		{
			get
			{
				// Cached per burst ID; the wrapper carries only IDs and the handle, so deleting
				// the burst in the library does not remove it from this table.
				WManOfdmaULBurst returnvalue=(WManOfdmaULBurst)objects[burstID];
				if(returnvalue==null)
				{
					returnvalue=new WManOfdmaULBurst(Handle,burstID,zoneID);
					objects[burstID]=returnvalue;
				}
				return returnvalue;
			}
		}

	}

	/// <summary>
	/// 
	///Defines the behaviour of the manufacturing results object.
	/// </summary>
	public class WManOfdmaResults:WManOfdmaBase
	{
		private WManOfdmaConfiguration configuration;


		/// <summary>
		/// The configuration is kept alongside the handle; the result properties shown here read
		/// only through the handle.
		/// </summary>
		internal WManOfdmaResults(WManOfdmaConfiguration config,IntPtr objectHandle):base(objectHandle)
		{
			configuration=config;
		}

		public Common.TraceData GetTraceData(Common.WManTraceData nTraceType)
		{
			Int32 length;
			// The length is fetched first so both arrays can be sized exactly; the second call
			// fills them and is told the same length, so the two calls must ask for the same trace
			// type.
			Utility.CheckError(Imports.afWManOfdmaDll_GetTraceDataLength(Handle,nTraceType,out length));
			// A zero length gives empty arrays, and the second call still runs with length 0
			// rather than being skipped.
			double[] xCoords=new double[length];
			double[] yCoords=new double[length];
			// Both arrays are filled in place by the native call, so they must be allocated before
			// it and must hold at least length elements each.
			Utility.CheckError(Imports.afWManOfdmaDll_GetTraceData(Handle,nTraceType,xCoords,yCoords,length));

			// The x and y arrays are passed on as they are, paired index by index, so their
			// lengths always match.
			return new TraceData(xCoords,yCoords);
		}

		/// <summary>
		///Result of a CW tone measurement (phase calibration unit used by PA)
		///Frequency of detected continuous wave tone in reference level mode. 
		///Applicable range = base station frequency-burst profile power frequency/2. -1 implies a fail condition. 
		/// </summary>
		public double CWFreq
		{
			get
			{
				// A value of -1 marks a failed tone detection rather than a frequency.
				double result;
				// Each result read is a fresh native call; values are not cached, so they reflect
				// the library's latest measurement.
				Utility.CheckError(Imports.afWManOfdmaDll_CW_Freq_Get(Handle,out result));
				return result;
				
			}
		}
		/// <summary>
		///Result of a CW tone measurement (phase calibration unit used by PA)
		///Average Power of detected continuous wave, dBm referred to centre frequency of analyser
		/// </summary>
		public float CWAveragePower
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afWManOfdmaDll_CW_AveragePower_Get(Handle,out result));
				return result;
				
			}
		}

	  /// <summary>
	  /// Result of the spectrum measurement 
	  /// Occupied bandwidth in Hz calculated from the ¨spectrum trace using the last 99% power calculation. Applicable from 0 to 
	  /// the measurement base band/2
	  /// </summary>
		public double OccupiedBandwidth
		{
			get
			{
				double result;
				Utility.CheckError(Imports.afWManOfdmaDll_OccupiedBandwidth_Get(Handle,out result));
				return result;
				
			}
		}
		/// <summary>
		/// Result of the spectrum measurement 
		/// Indicates pass failure state of the spectrum fla
		/// </summary>
		public Common.PassFailResult SpectrumMaskPassFail
		{
			get
			{
				Common.PassFailResult result;
				Utility.CheckError(Imports.afWManOfdmaDll_Spectrum_Mask_PassFail_Get(Handle,out result));
				return result;
				
			}
		}
		/// <summary>
		///Result of the spectrum measurement
		///Failure Frequency in Hz. -100.0e+9 Hz if test passes. Frequency where the chosen emission spectral mask 
		///was exceeded. Accuracy = limit of phaseshaft (resolution). Where the mask is exceeded at both measurement limits, the resulting level is 
		///associated with the centre frequency. A band pass filter is assumed so two fail values are not issues. 
		///Low leakage adjacent channel spacing regions at the limits of the spectrum may not be 
		///interpreted as a failure.
		/// </summary>
		public double SpectrumMaskFailFreq
		{
			get
			{
				double result;
				// On a pass the library reports the sentinel -100.0e+9 Hz rather than a real
				// frequency, so check SpectrumMaskPassFail before using this value.
				Utility.CheckError(Imports.afWManOfdmaDll_Spectrum_Mask_FailFreq_Get(Handle,out result));
				return result;
				
			}
		}
		/// <summary>
		///Failure fail Level in dBm (per bin, minimum limit of 41.0 dBm). 1.0E9 if test passes. Fail Level (power of the 
		///signal at the emission spectral mask fail frequency normalised to the measurement RBW). Accuracy 
		///= limit of phaseshaft (resolution) for whole burst profile power measurement. The symbol constant 
		///1.0 is associated with the unmodulated preamble bins. 
		/// </summary>
		public float SpectrumMaskFailLevel
		{
			get
			{
				float result;
				// On a pass this holds the sentinel 1.0E9 instead of a level in dBm.
				Utility.CheckError(Imports.afWManOfdmaDll_Spectrum_Mask_FailLevel_Get(Handle,out result));
				return result;
				
			}
		}
		/// <summary>
		/// Result of the spectrum measurement
		/// Spectrum Mask Reference level (dBm). Average bin power level of the channel power measurement used for spectral mask flatness measurements.
		/// </summary>
		public float SpectrumMaskRefLevel
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afWManOfdmaDll_Spectrum_Mask_RefLevel_Get(Handle,out result));
				return result;
				
			}
		}
		/// <summary>
		///Result of the burst profile measurement
		///Burst Profile Peak Power in dBm, peak power of the burst (excludes preamble which is defined as the first 
		///symbol)
		/// </summary>
		public float BurstProfilePeakPower
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afWManOfdmaDll_BurstProfile_PeakPower_Get(Handle,out result));
				return result;
				
			}
		}
		/// <summary>
		///Result of the burst profile measurement
		///Burst Profile Average Power as displayed by analyser (dBm), average power of the burst (excludes 
		///preamble which is defined as the first symbol) 
		///This value does not represent the total power in all active carriers.
		/// </summary>
		public float BurstProfileAveragePower
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afWManOfdmaDll_BurstProfile_AveragePower_Get(Handle,out result));
				return result;
				
			}
		}
		/// <summary>
		///Result of the EVM measurements
		///Zone EVM in % of Zone if applicable, normalised to the maximum active constellation point 
		///(as per CoSapCtaFecOfdmaFrame::FindMaxPointCoord). Includes all sequence-indicator states
		///Error Vector Magnitude expressed as a percentage (Constant 1.0 associated with the preamble at -34dB absolute
		///carrier level for data carriers and pilots carriers)
		/// </summary>
		public float EvmZoneRms
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afWManOfdmaDll_Evm_Zone_Rms_Get(Handle,out result));
				return result;
				
			}
		}
		/// <summary>
		///Result of the EVM measurements
		///Zone EVM in % of Zone if applicable, normalised to the maximum active constellation point 
		///(as per CoSapCtaFecOfdmaFrame::FindMaxPointCoord). Includes all sequence-indicator states 
		///computed from pilot carriers
		/// </summary>
		public float EvmZonePilotCarriers
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afWManOfdmaDll_Evm_Zone_PilotCarriers_Get(Handle,out result));
				return result;
				
			}
		}
		/// <summary>
		///Result of the EVM measurements
		///Zone EVM in % of Zone if applicable, normalised to the maximum active constellation point 
		///(as per CoSapCtaFecOfdmaFrame::FindMaxPointCoord). Includes all sequence-indicator states 
		///computed from data carriers only
		/// </summary>
		public float EvmZoneDataCarriers
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afWManOfdmaDll_Evm_Zone_DataCarriers_Get(Handle,out result));
				return result;
				
			}
		}
		/// <summary>
		///Result of the EVM measurements
		///Zone EVM in % of Zone if applicable, normalised to the maximum active constellation point 
		///(as per CoSapCtaFecOfdmaFrame::FindMaxPointCoord). Includes all sequence-indicator states 
		///EVM at zero point for all carriers
		/// </summary>
		public float EvmZoneCarrier
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afWManOfdmaDll_Evm_Zone_Carrier_Get(Handle,out result));
				return result;
				
			}
		}
		/// <summary>
		///Result of the EVM measurements
		///Zone EVM in % of Zone if applicable, normalised to the maximum active constellation point 
		///(as per CoSapCtaFecOfdmaFrame::FindMaxPointCoord). Includes all sequence-indicator states 
		///computed from unmod carriers (guards, nulls)
		/// </summary>
		public float EvmZoneUnmodCarriers
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afWManOfdmaDll_Evm_Zone_UnmodCarriers_Get(Handle,out result));
				return result;
				
			}
		}
		/// <summary>
		///Result of the EVM measurements
		///Zone EVM in % of Burst, normalised to the maximum active constellation point (as per 
		///CoSapCtaFecOfdmaFrame::FindMaxPointCoord) 
		///for data/pilot tone carriers only. Constant 0.706..) has be multiplied by maximum power of current constellation type divided by -34dBc
		///Error Vector Magnitude expressed as a percentage
		/// </summary>
		public float EvmBurstRms
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afWManOfdmaDll_Evm_Burst_Rms_Get(Handle,out result));
				return result;
				
			}
		}
		/// <summary>
		///Result of the EVM measurements
		///Zone EVM in % of Burst, normalised to the maximum active constellation point (as per 
		///CoSapCtaFecOfdmaFrame::FindMaxPointCoord) 
		///for pilot carriers only
		/// </summary>
		public float EvmBurstPilotCarriers
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afWManOfdmaDll_Evm_Burst_PilotCarriers_Get(Handle,out result));
				return result;
				
			}
		}
		/// <summary>
		///Result of the EVM measurements
		///Zone EVM in % of Burst, normalised to the maximum active constellation point (as per 
		///CoSapCtaFecOfdmaFrame::FindMaxPointCoord) 
		///for data carriers only
		/// </summary>
		public float EvmBurstDataCarriers
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afWManOfdmaDll_Evm_Burst_DataCarriers_Get(Handle,out result));
				return result;
				
			}
		}
		/// <summary>
		///Result of the EVM measurements
		///Zone EVM in % of Burst, normalised to the maximum active constellation point (as per 
		///CoSapCtaFecOfdmaFrame::FindMaxPointCoord) 
		///all carriers
		/// </summary>
		public float EvmBurstCarrier
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afWManOfdmaDll_Evm_Burst_Carrier_Get(Handle,out result));
				return result;
				
			}
		}
		/// <summary>
		///Result of the demodulation measurements
		///Frequency error relative to the PAR in Hz
		/// </summary>
		public float FreqError
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afWManOfdmaDll_FreqError_Get(Handle,out result));
				return result;
				
			}
		}
		/// <summary>
		///Result of the demodulation measurements
		///Carrier leakage in dBm
		/// </summary>
		public float CarrierLeak
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afWManOfdmaDll_CarrierLeak_Get(Handle,out result));
				return result;
				
			}
		}
		/// <summary>
		///Result of the demodulation measurements
		///IQ Gain Imbalance in dB (Applicable in range 10dB to -10dB).
		/// </summary>
		public float IQGainImbalance
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afWManOfdmaDll_IQGainImbalance_Get(Handle,out result));
				return result;
				
			}
		}
		/// <summary>
		///Result of the demodulation measurements
		///IQ Skew in degrees (Applicable in range +/- 7 degrees).
		/// </summary>
		public float IQSkew
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afWManOfdmaDll_IQSkew_Get(Handle,out result));
				return result;
				
			}
		}
		/// <summary>
		///Result of the demodulation measurements
		///Symbol Clock Error expressed in ppm (parts per million) applicable range is -100 to +100ppm
		/// </summary>
		public float SymbolClkError
		{
			get
			{
				float result;
				Utility.CheckError(Imports.afWManOfdmaDll_SymbolClkError_Get(Handle,out result));
				return result;
				
			}
		}
		/// <summary>
		///Result of the Spectral Flatness measurements
		///Returns the overall pass fail state of the spectral flatness measurement.
		/// </summary>
		public Common.PassFailResult SpectralFlatnessPassFail
		{
			get
			{
				Common.PassFailResult result;
				Utility.CheckError(Imports.afWManOfdmaDll_SpectralFlatness_PassFail_Get(Handle,out result));
				return result;
				
			}
		}
		/// <summary>
		///Result of the Spectral Flatness measurements
		///Upper Pass fail indicator for spectral flatness. Pass if all spectral flatness data are less than or equal to flatness 
		///ceiling and adjacent carrier flatness is not exceeded in the upper region.
		/// </summary>
		public Common.PassFailResult SpectralFlatnessUpperPassFail
		{
			get
			{
				Common.PassFailResult result;
				Utility.CheckError(Imports.afWManOfdmaDll_SpectralFlatness_Upper_PassFail_Get(Handle,out result));
				return result;
				
			}
		}
		/// <summary>
		///Result of the Spectral Flatness measurements
		///Lower Pass fail indicator for spectral flatness.Pass if all spectral flatness data are less than or equal to flatness 
		///ceiling and adjacent carrier flatness is not exceeded in the lower region.
		/// </summary>
		public Common.PassFailResult SpectralFlatnessLowerPassFail
		{
			get
			{
				Common.PassFailResult result;
				Utility.CheckError(Imports.afWManOfdmaDll_SpectralFlatness_Lower_PassFail_Get(Handle,out result));
				return result;
				
			}
		}
		/// <summary>
		///Result of the Spectral Flatness measurements
		///Adjacent Carrier Pass fail indicator for spectral flatness. Pass if all adjacent carrier flatness data is less than 
		///informal flatness floor.
		/// </summary>
		public Common.PassFailResult SpectralFlatnessAdjacentCarrierPassFail
		{
			get
			{
				Common.PassFailResult result;
				Utility.CheckError(Imports.afWManOfdmaDll_SpectralFlatness_AdjacentCarrier_PassFail_Get(Handle,out result));
				return result;
				
			}
		}
	}

	/// <summary>
	/// Flags values, so groups combine by bitwise OR; for example DLPuscGroup0 | DLPuscGroup2 is 1
	/// + 4 = 5, and 0 means no group is set.
	/// </summary>
	[Flags]
	public enum WManOfdmaDLPuscGroup
	{
		DLPuscGroupNotDefined= 0,		
		DLPuscGroup0 	= 1,		
		DLPuscGroup1 	= 2,		
		DLPuscGroup2 	= 4,		
		DLPuscGroup3 	= 8,		
		DLPuscGroup4 	= 0x10,		
		/// <summary>
		/// The highest group bit is 0x20, so all six groups together give 0x3F, which is 63.
		/// </summary>
		DLPuscGroup5 = 0x20,		
	}

	/// <summary>
	/// Defines the FFT size of the OFDMA signal.
	/// </summary>
	public enum WManOfdmaFFTSize
	{
		///<summary>
		///FFT size not defined.
		///</summary>
		FFTSize_FFTSizeNotDefined= -1,
		///<summary>
		///128 point FFT size selected.
		///</summary>
		FFTSize_128pt	= 128,
		///<summary>
		///512 point FFT size selected.
		///</summary>
		FFTSize_512pt	= 512,
		///<summary>
		///1024 point FFT selected.
		///</summary>
		FFTSize_1024pt	= 1024,
		///<summary>
		///2048 point FFT selected.
		///</summary>
		FFTSize_2048pt	= 2048,
	}

	/// <summary>
	/// Values mirror the native enum and are passed across P/Invoke as they are, so existing
	/// numbers must not change.
	/// </summary>
	public enum WManOfdmaZoneType
	{
		///<summary>
		///ZoneTypeNotDefined
		///</summary>
		ZoneTypeNotDefined = -1,

		/// <summary>
		/// ZonePusc is 0, so a default-initialised WManOfdmaZoneType reads as ZonePusc, not as
		/// ZoneTypeNotDefined.
		/// </summary>
		ZonePusc=0,

	}
}
