/*
 * Builds the protobuf file descriptor for shared.proto and exposes it through a single static
 * property. The static constructor decodes the embedded descriptor bytes and passes them, along
 * with the Timestamp dependency and a table binding each proto enum and message to its C# type,
 * parser and property names, to FileDescriptor.FromGeneratedCode. The result is stored once in a
 * private static field. Reading Descriptor is what triggers that work. The disabled warnings are
 * for missing XML docs (1591), use of obsolete members (0612), unneeded CLSCompliant attributes
 * (3021) and all-lowercase type names (8981).
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Genie.Grpc {

  /// <summary>Holder for reflection information generated from shared.proto</summary>
  public static class SharedReflection {

    #region Descriptor
    /// <summary>File descriptor for shared.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property forces the static constructor to finish first, so callers never see
      // the field before it is assigned. If the constructor threw, this getter rethrows as
      // TypeInitializationException instead of returning a value.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor below, and nothing else here writes it, so after
    /// type initialization it holds the same descriptor instance for the life of the process.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs a static constructor at most once per application domain, before the first
    /// access to any static member, and blocks other threads until it completes. Any exception
    /// escaping it marks the type as failed: the first access and every later one throw
    /// TypeInitializationException wrapping the original error, and the class cannot recover.
    /// </summary>
    static SharedReflection() {
      // The base64 text is split into fixed-length pieces and joined with string.Concat before
      // decoding, so the split points carry no meaning. Removing, reordering or editing a piece
      // changes the decoded bytes. Convert.FromBase64String throws FormatException on malformed
      // input, and here that would surface as TypeInitializationException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgxzaGFyZWQucHJvdG8SBUdlbmllGh9nb29nbGUvcHJvdG9idWYvdGltZXN0",
            "YW1wLnByb3RvItECCgtCYXNlUmVxdWVzdBImCgtjb3Ntb3NfYmFzZRgBIAEo",
            "CzIRLkdlbmllLkNvc21vc0Jhc2USEQoJZGV2aWNlX2lkGAIgASgJEiEKBm9y",
            "aWdpbhgDIAEoCzIRLkdlbmllLkNvb3JkaW5hdGUSGwoTaG9yaXpvbnRhbF9h",
            "Y2N1cmFjeRgEIAEoBRIZChF2ZXJ0aWNhbF9hY2N1cmFjeRgFIAEoBRIMCgRp",
            "bmZvGAYgASgJEgwKBHR5cGUYByABKAkSGQoRaXBfYWRkcmVzc19zb3VyY2UY",
            "CCABKAkSHgoWaXBfYWRkcmVzc19kZXN0aW5hdGlvbhgJIAEoCRIvCgtyZXF1",
            "ZXN0X3R0bBgKIAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5UaW1lc3RhbXASDgoG",
            "bGVuZ3RoGAsgASgDEhQKDGdyYWNlX3BlcmlvZBgMIAEoBSJnCgxCYXNlUmVz",
            "cG9uc2USDwoHc3VjY2VzcxgBIAEoCBIMCgRpbmZvGAIgASgJEg4KBmVycm9y",
            "cxgDIAMoCRIoCgR0aW1lGAYgASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVz",
            "dGFtcCJ6CgxQYXJ0eVJlcXVlc3QSIwoHcmVxdWVzdBgBIAEoCzISLkdlbmll",
            "LkJhc2VSZXF1ZXN0EhsKBXBhcnR5GAIgASgLMgwuR2VuaWUuUGFydHkSKAoM",
            "c2lnbmVkX3BhcnR5GAMgASgLMhIuR2VuaWUuU2lnbmVkUGFydHkigwEKFVBh",
            "cnR5QmVuY2htYXJrUmVxdWVzdBIjCgdyZXF1ZXN0GAEgASgLMhIuR2VuaWUu",
            "QmFzZVJlcXVlc3QSGwoFcGFydHkYAiABKAsyDC5HZW5pZS5QYXJ0eRIoCgxz",
            "aWduZWRfcGFydHkYAyABKAsyEi5HZW5pZS5TaWduZWRQYXJ0eSJTCg1QYXJ0",
            "eVJlc3BvbnNlEiUKCHJlc3BvbnNlGAEgASgLMhMuR2VuaWUuQmFzZVJlc3Bv",
            "bnNlEhsKBXBhcnR5GAIgASgLMgwuR2VuaWUuUGFydHkiTQoLU2lnbmVkUGFy",
            "dHkSEAoIcGFydHlfaWQYASABKAkSEQoJc2lnbmF0dXJlGAIgASgJEhkKEWdl",
            "b19jcnlwdG9fa2V5X2lkGAMgASgJIkIKDUdlbmllUmVzcG9uc2USJQoFcGFy",
            "dHkYASABKAsyFC5HZW5pZS5QYXJ0eVJlc3BvbnNlSABCCgoIUmVzcG9uc2Ui",
            "YwoSQ29zbW9zQmFzZVJlc3BvbnNlEiUKCHJlc3BvbnNlGAEgASgLMhMuR2Vu",
            "aWUuQmFzZVJlc3BvbnNlEiYKC2Nvc21vc19iYXNlGAIgASgLMhEuR2VuaWUu",
            "Q29zbW9zQmFzZSJLCgRab25lEiUKCmNvb3JkaW5hdGUYASABKAsyES5HZW5p",
            "ZS5Db29yZGluYXRlEg4KBnJhZGl1cxgCIAEoBRIMCgROYW1lGAMgASgJIpAC",
            "ChVDb21tdW5pY2F0aW9uSWRlbnRpdHkSCgoCaWQYASABKAkSRAoMcmVsYXRp",
            "b25zaGlwGAIgASgOMi4uR2VuaWUuQ29tbXVuaWNhdGlvbklkZW50aXR5LkNv",
            "bW11bmljYXRpb25UeXBlEhcKD3F1YWxpZmllcl92YWx1ZRgDIAEoCRI2ChNn",
            "ZW9ncmFwaGljX2xvY2F0aW9uGAQgASgLMhkuR2VuaWUuR2VvZ3JhcGhpY0xv",
            "Y2F0aW9uIlQKEUNvbW11bmljYXRpb25UeXBlEgkKBUVNQUlMEAASCQoFUEhP",
            "TkUQARILCgdBRERSRVNTEAISDAoIUFJPVklERVIQAxIOCgpHRU9TUEFUSUFM",
            "EAQi4AEKCFNjaGVkdWxlEg4KBnN1bmRheRgBIAEoCBIOCgZtb25kYXkYAiAB",
            "KAgSDwoHdHVlc2RheRgDIAEoCBIRCgl3ZWRuZXNkYXkYBCABKAgSEAoIdGh1",
            "cnNkYXkYBSABKAgSDgoGZnJpZGF5GAYgASgIEhAKCHNhdHVyZGF5GAcgASgI",
            "Ei4KCmJlZ2luX3RpbWUYCCABKAsyGi5nb29nbGUucHJvdG9idWYuVGltZXN0",
            "YW1wEiwKCGVuZF90aW1lGAkgASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVz",
            "dGFtcCJECg1HZW9Kc29uQ2lyY2xlEiMKCGNlbnRyb2lkGAEgASgLMhEuR2Vu",
            "aWUuQ29vcmRpbmF0ZRIOCgZyYWRpdXMYAiABKAUi8QEKD0dlb0pzb25Mb2Nh",
            "dGlvbhImCgtjb3Ntb3NfYmFzZRgBIAEoCzIRLkdlbmllLkNvc21vc0Jhc2US",
            "EAoIZ2VvX2pzb24YAiABKAkSIgoJc2NoZWR1bGVzGAMgAygLMg8uR2VuaWUu",
            "U2NoZWR1bGUSJgoLYXNzZXNzbWVudHMYBCADKAsyES5HZW5pZS5Bc3Nlc3Nt",
            "ZW50EiYKBmNpcmNsZRgFIAEoCzIULkdlbmllLkdlb0pzb25DaXJjbGVIABIn",
            "CgphdHRyaWJ1dGVzGAYgAygLMhMuR2VuaWUuS2V5VmFsdWVQYWlyQgcKBVNo",
            "YXBlIuoBCgpBc3Nlc3NtZW50Ei4KCmJlZ2luX2RhdGUYASABKAsyGi5nb29n",
            "bGUucHJvdG9idWYuVGltZXN0YW1wEhMKC2Rlc2NyaXB0aW9uGAIgASgJEiwK",
            "CGVuZF9kYXRlGAMgASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFtcBIO",
            "CgZyZWFzb24YBCABKAkSLwoLcGFydHlfcm9sZXMYBSADKAsyGi5HZW5pZS5B",
            "c3Nlc3NtZW50UGFydHlSb2xlEigKB3Jlc3VsdHMYBiADKAsyFy5HZW5pZS5B",
            "c3Nlc3NtZW50UmVzdWx0ItUBChNBc3Nlc3NtZW50UGFydHlSb2xlEhAKCHBh",
            "cnR5X2lkGAEgASgJEjMKCnBhcnR5X3JvbGUYAiABKA4yHy5HZW5pZS5Bc3Nl",
            "c3NtZW50UGFydHlSb2xlLlJvbGUSLgoKYmVnaW5fZGF0ZRgDIAEoCzIaLmdv",
            "b2dsZS5wcm90b2J1Zi5UaW1lc3RhbXASLAoIZW5kX2RhdGUYBCABKAsyGi5n",
            "b29nbGUucHJvdG9idWYuVGltZXN0YW1wIhkKBFJvbGUSEQoNUk9MRV9XSEFU",
            "RVZFUhAAIiUKEEFzc2Vzc21lbnRSZXN1bHQSEQoJdHlwZV9jb2RlGAEgASgJ",
            "IvsBChJHZW9ncmFwaGljTG9jYXRpb24SJQodZ2VvZ3JhcGhpY19sb2NhdGlv",
            "bl90eXBlX2NvZGUYASABKAkSFQoNbG9jYXRpb25fY29kZRgCIAEoCRIVCg1s",
            "b2NhdGlvbl9uYW1lGAMgASgJEhcKD2xvY2F0aW9uX251bWJlchgEIAEoCRIS",
            "CgpzdGF0ZV9jb2RlGAUgASgJEjAKEGxvY2F0aW9uX2FkZHJlc3MYBiABKAsy",
            "Fi5HZW5pZS5Mb2NhdGlvbkFkZHJlc3MSMQoRZ2VvX2pzb25fbG9jYXRpb24Y",
            "ByABKAsyFi5HZW5pZS5HZW9Kc29uTG9jYXRpb24imwEKD0xvY2F0aW9uQWRk",
            "cmVzcxIWCg5saW5lXzFfYWRkcmVzcxgBIAEoCRIWCg5saW5lXzJfYWRkcmVz",
            "cxgCIAEoCRIZChFtdW5pY2lwYWxpdHlfbmFtZRgDIAEoCRITCgtwb3N0YWxf",
            "Y29kZRgEIAEoCRIUCgxjb3VudHJ5X2NvZGUYBSABKAkSEgoKc3RhdGVfY29k",
            "ZRgGIAEoCSLsAQoFRXZlbnQSJgoLY29zbW9zX2Jhc2UYASABKAsyES5HZW5p",
            "ZS5Db3Ntb3NCYXNlEgwKBGNvZGUYAiABKAkSEQoJZGV2aWNlX2lkGAMgASgJ",
            "EhkKEWlwX2FkZHJlc3Nfc291cmNlGAQgASgJEh4KFmlwX2FkZHJlc3NfZGVz",
            "dGluYXRpb24YBSABKAkSIQoGb3JpZ2luGAYgASgLMhEuR2VuaWUuQ29vcmRp",
            "bmF0ZRIMCgRpbmZvGAcgASgJEi4KCmV2ZW50X2RhdGUYCCABKAsyGi5nb29n",
            "bGUucHJvdG9idWYuVGltZXN0YW1wIkMKCkNvb3JkaW5hdGUSEAoIbGF0aXR1",
            "ZGUYASABKAESEQoJbG9uZ2l0dWRlGAIgASgBEhAKCGFsdGl0dWRlGAMgASgB",
            "IoEBCgxHZW9DcnlwdG9LZXkSCgoCaWQYASABKAkSCwoDa2V5GAIgASgJEiAK",
            "CGtleV90eXBlGAMgASgOMg4uR2VuaWUuS2V5VHlwZRIiCglrZXlfdXNhZ2UY",
            "BCABKA4yDy5HZW5pZS5LZXlVc2FnZRISCgppc19wcml2YXRlGAUgASgIIt0B",
            "Cg5TZWFsZWRFbnZlbG9wZRIgCgNrZXkYASABKAsyEy5HZW5pZS5HZW9Dcnlw",
            "dG9LZXkSOAoGY2lwaGVyGAIgASgOMiguR2VuaWUuU2VhbGVkRW52ZWxvcGUu",
            "U2VhbGVkRW52ZWxvcGVUeXBlEgwKBGhrZGYYAyABKAkSDQoFbm9uY2UYBCAB",
            "KAkSDAoEZGF0YRgFIAEoCRILCgN0YWcYBiABKAkiNwoSU2VhbGVkRW52ZWxv",
            "cGVUeXBlEggKBE5vbmUQABIHCgNBRVMQARIOCgpDaGFDaGFQb2x5EAIiXwoL",
            "Q2VydGlmaWNhdGUSIwoEa2V5cxgBIAMoCzIVLkdlbmllLlNlYWxlZEVudmVs",
            "b3BlEhcKD3N1YnNjcmlwdGlvbl9pZBgCIAEoCRISCgpleHBvcnRhYmxlGAMg",
            "ASgIIpQDCghBcnRpZmFjdBIMCgRuYW1lGAEgASgJEgwKBGNvZGUYAiABKAkS",
            "EwoLY29udGVudFR5cGUYAyABKAkSEAoIZmlsZW5hbWUYBCABKAkSEQoJY29u",
            "dGFpbmVyGAUgASgJEhIKCnB1YmxpY191cmkYBiABKAkSEgoKc2VydmVyX3Vy",
            "aRgHIAEoCRIOCgZsZW5ndGgYCCABKAMSDAoEaGFzaBgJIAEoCRIuCg9zZWFs",
            "ZWRfZW52ZWxvcGUYCiABKAsyFS5HZW5pZS5TZWFsZWRFbnZlbG9wZRIqCghj",
            "YXRlZ29yeRgLIAEoDjIYLkdlbmllLkFydGlmYWN0LkNhdGVnb3J5EicKCnBy",
            "b3BlcnRpZXMYDCADKAsyEy5HZW5pZS5LZXlWYWx1ZVBhaXIiZwoIQ2F0ZWdv",
            "cnkSCQoFRW1wdHkQABILCgdQcm9maWxlEAESCgoGSGVhZGVyEAISDAoIUmVz",
            "b3VyY2UQAxILCgdNZXNzYWdlEAQSEQoNRGlyZWN0TWVzc2FnZRAFEgkKBUtp",
            "b3NrEAYilgMKBVBhcnR5EiYKC2Nvc21vc19iYXNlGAEgASgLMhEuR2VuaWUu",
            "Q29zbW9zQmFzZRIMCgRuYW1lGAIgASgJEiQKBHR5cGUYAyABKA4yFi5HZW5p",
            "ZS5QYXJ0eS5QYXJ0eVR5cGUSJwoLY2VydGlmaWNhdGUYBCABKAsyEi5HZW5p",
            "ZS5DZXJ0aWZpY2F0ZRImCgthc3Nlc3NtZW50cxgFIAMoCzIRLkdlbmllLkFz",
            "c2Vzc21lbnQSMQoOY29tbXVuaWNhdGlvbnMYBiADKAsyGS5HZW5pZS5QYXJ0",
            "eUNvbW11bmljYXRpb24SLwoNcmVsYXRpb25zaGlwcxgHIAMoCzIYLkdlbmll",
            "LlBhcnR5UmVsYXRpb25zaGlwEhwKBmV2ZW50cxgIIAMoCzIMLkdlbmllLkV2",
            "ZW50EiIKCWFydGlmYWN0cxgJIAMoCzIPLkdlbmllLkFydGlmYWN0IjoKCVBh",
            "cnR5VHlwZRIJCgVQQVJUWRAAEgsKB0NIQU5ORUwQARIVChFJREVOVElUWV9Q",
            "Uk9WSURFUhACIscBChJQYXJ0eUNvbW11bmljYXRpb24SLgoKYmVnaW5fZGF0",
            "ZRgBIAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5UaW1lc3RhbXASFQoNbG9jYWxp",
            "dHlfY29kZRgCIAEoCRI8ChZjb21tdW5pY2F0aW9uX2lkZW50aXR5GAMgASgL",
            "MhwuR2VuaWUuQ29tbXVuaWNhdGlvbklkZW50aXR5EiwKCGVuZF9kYXRlGAQg",
            "ASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFtcCK4AgoRUGFydHlSZWxh",
            "dGlvbnNoaXASGAoQcmVsYXRlZF9wYXJ0eV9pZBgBIAEoCRI/CgxyZWxhdGlv",
            "bnNoaXAYAiABKA4yKS5HZW5pZS5QYXJ0eVJlbGF0aW9uc2hpcC5SZWxhdGlv",
            "bnNoaXBUeXBlEi4KCmJlZ2luX2RhdGUYAyABKAsyGi5nb29nbGUucHJvdG9i",
            "dWYuVGltZXN0YW1wEiwKCGVuZF9kYXRlGAQgASgLMhouZ29vZ2xlLnByb3Rv",
            "YnVmLlRpbWVzdGFtcBI+ChhwYXJ0eV9yZWxhdGlvbnNoaXBfcm9sZXMYBSAD",
            "KAsyHC5HZW5pZS5QYXJ0eVJlbGF0aW9uc2hpcFJvbGUiKgoQUmVsYXRpb25z",
            "aGlwVHlwZRILCgdDSEFOTkVMEAASCQoFUEFSVFkQASKaAgoVUGFydHlSZWxh",
            "dGlvbnNoaXBSb2xlEjsKBHR5cGUYAiABKA4yLS5HZW5pZS5QYXJ0eVJlbGF0",
            "aW9uc2hpcFJvbGUuUmVsYXRpb25zaGlwUm9sZRIuCgpiZWdpbl9kYXRlGAMg",
            "ASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFtcBIsCghlbmRfZGF0ZRgE",
            "IAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5UaW1lc3RhbXAiZgoQUmVsYXRpb25z",
            "aGlwUm9sZRIJCgVPV05FUhAAEgoKBk1FTUJFUhABEgwKCEZPTExPV0VSEAIS",
            "EQoNQURNSU5JU1RSQVRPUhADEg0KCU1PREVSQVRPUhAEEgsKB1ZJU0lUT1IQ",
            "BSIqCgxLZXlWYWx1ZVBhaXISCwoDa2V5GAEgASgJEg0KBXZhbHVlGAIgASgJ",
            "IjUKEENvc21vc0lkZW50aWZpZXISCgoCaWQYASABKAkSFQoNcGFydGl0aW9u",
            "X2tleRgCIAEoCSLgAQoKQ29zbW9zQmFzZRIrCgppZGVudGlmaWVyGAEgASgL",
            "MhcuR2VuaWUuQ29zbW9zSWRlbnRpZmllchILCgNyaWQYAiABKAkSDAoEc2Vs",
            "ZhgDIAEoCRIMCgRldGFnGAQgASgJEhMKC2F0dGFjaG1lbnRzGAUgASgJEgoK",
            "AnRzGAYgASgFEgsKA3R0bBgHIAEoBRIrCgdjcmVhdGVkGAggASgLMhouZ29v",
            "Z2xlLnByb3RvYnVmLlRpbWVzdGFtcBIhCgVhdWRpdBgJIAEoCzISLkdlbmll",
            "LkNvc21vc0F1ZGl0IjEKC0Nvc21vc0F1ZGl0Eg8KB3ZlcnNpb24YASABKAkS",
            "EQoJc2lnbmF0dXJlGAIgASgJKm8KB0tleVR5cGUSCwoHWF8yNTUxORAAEgwK",
            "CEVEXzI1NTE5EAESBwoDUlNBEAISDgoKU0VDUF8yNTZLMRADEhYKElNFQ1Bf",
            "NTIxUjFfU0lHTklORxAEEhgKFFNFQ1BfNTIxUjFfQUdSRUVNRU5UEAUqJgoI",
            "S2V5VXNhZ2USCwoHU2lnbmluZxAAEg0KCUFncmVlbWVudBABKn4KEElkZW50",
            "aXR5UHJvdmlkZXISCgoGR09PR0xFEAASDAoIRkFDRUJPT0sQARINCglNSUNS",
            "T1NPRlQQAhIMCghMSU5LRURJThADEgsKB1RXSVRURVIQBBINCglJTlNUQUdS",
            "QU0QBRIMCghTTkFQQ0hBVBAGEgkKBUFQUExFEAdCDaoCCkdlbmllLkdycGNi",
            "BnByb3RvMw=="));
      // FromGeneratedCode takes the serialized descriptor, the descriptors of imported files (only
      // Timestamp's here, so references to it can be resolved), and a root GeneratedClrTypeInfo.
      // In the root, the first array lists the file's top-level enum CLR types (KeyType, KeyUsage,
      // IdentityProvider), and the third lists one entry per top-level message. Each message entry
      // gives the CLR type, its static Parser, the C# property names for its fields, oneof names,
      // nested enum types, extensions and nested messages. GenieResponse declares oneof
      // "Response", and GeoJsonLocation declares oneof "Shape". Nested enums appear only for types
      // like Artifact and Party, whose enums live under their Types classes.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Genie.Grpc.KeyType), typeof(global::Genie.Grpc.KeyUsage), typeof(global::Genie.Grpc.IdentityProvider), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.BaseRequest), global::Genie.Grpc.BaseRequest.Parser, new[]{ "CosmosBase", "DeviceId", "Origin", "HorizontalAccuracy", "VerticalAccuracy", "Info", "Type", "IpAddressSource", "IpAddressDestination", "RequestTtl", "Length", "GracePeriod" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.BaseResponse), global::Genie.Grpc.BaseResponse.Parser, new[]{ "Success", "Info", "Errors", "Time" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.PartyRequest), global::Genie.Grpc.PartyRequest.Parser, new[]{ "Request", "Party", "SignedParty" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.PartyBenchmarkRequest), global::Genie.Grpc.PartyBenchmarkRequest.Parser, new[]{ "Request", "Party", "SignedParty" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.PartyResponse), global::Genie.Grpc.PartyResponse.Parser, new[]{ "Response", "Party" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.SignedParty), global::Genie.Grpc.SignedParty.Parser, new[]{ "PartyId", "Signature", "GeoCryptoKeyId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.GenieResponse), global::Genie.Grpc.GenieResponse.Parser, new[]{ "Party" }, new[]{ "Response" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.CosmosBaseResponse), global::Genie.Grpc.CosmosBaseResponse.Parser, new[]{ "Response", "CosmosBase" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.Zone), global::Genie.Grpc.Zone.Parser, new[]{ "Coordinate", "Radius", "Name" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.CommunicationIdentity), global::Genie.Grpc.CommunicationIdentity.Parser, new[]{ "Id", "Relationship", "QualifierValue", "GeographicLocation" }, null, new[]{ typeof(global::Genie.Grpc.CommunicationIdentity.Types.CommunicationType) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.Schedule), global::Genie.Grpc.Schedule.Parser, new[]{ "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "BeginTime", "EndTime" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.GeoJsonCircle), global::Genie.Grpc.GeoJsonCircle.Parser, new[]{ "Centroid", "Radius" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.GeoJsonLocation), global::Genie.Grpc.GeoJsonLocation.Parser, new[]{ "CosmosBase", "GeoJson", "Schedules", "Assessments", "Circle", "Attributes" }, new[]{ "Shape" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.Assessment), global::Genie.Grpc.Assessment.Parser, new[]{ "BeginDate", "Description", "EndDate", "Reason", "PartyRoles", "Results" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.AssessmentPartyRole), global::Genie.Grpc.AssessmentPartyRole.Parser, new[]{ "PartyId", "PartyRole", "BeginDate", "EndDate" }, null, new[]{ typeof(global::Genie.Grpc.AssessmentPartyRole.Types.Role) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.AssessmentResult), global::Genie.Grpc.AssessmentResult.Parser, new[]{ "TypeCode" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.GeographicLocation), global::Genie.Grpc.GeographicLocation.Parser, new[]{ "GeographicLocationTypeCode", "LocationCode", "LocationName", "LocationNumber", "StateCode", "LocationAddress", "GeoJsonLocation" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.LocationAddress), global::Genie.Grpc.LocationAddress.Parser, new[]{ "Line1Address", "Line2Address", "MunicipalityName", "PostalCode", "CountryCode", "StateCode" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.Event), global::Genie.Grpc.Event.Parser, new[]{ "CosmosBase", "Code", "DeviceId", "IpAddressSource", "IpAddressDestination", "Origin", "Info", "EventDate" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.Coordinate), global::Genie.Grpc.Coordinate.Parser, new[]{ "Latitude", "Longitude", "Altitude" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.GeoCryptoKey), global::Genie.Grpc.GeoCryptoKey.Parser, new[]{ "Id", "Key", "KeyType", "KeyUsage", "IsPrivate" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.SealedEnvelope), global::Genie.Grpc.SealedEnvelope.Parser, new[]{ "Key", "Cipher", "Hkdf", "Nonce", "Data", "Tag" }, null, new[]{ typeof(global::Genie.Grpc.SealedEnvelope.Types.SealedEnvelopeType) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.Certificate), global::Genie.Grpc.Certificate.Parser, new[]{ "Keys", "SubscriptionId", "Exportable" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.Artifact), global::Genie.Grpc.Artifact.Parser, new[]{ "Name", "Code", "ContentType", "Filename", "Container", "PublicUri", "ServerUri", "Length", "Hash", "SealedEnvelope", "Category", "Properties" }, null, new[]{ typeof(global::Genie.Grpc.Artifact.Types.Category) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.Party), global::Genie.Grpc.Party.Parser, new[]{ "CosmosBase", "Name", "Type", "Certificate", "Assessments", "Communications", "Relationships", "Events", "Artifacts" }, null, new[]{ typeof(global::Genie.Grpc.Party.Types.PartyType) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.PartyCommunication), global::Genie.Grpc.PartyCommunication.Parser, new[]{ "BeginDate", "LocalityCode", "CommunicationIdentity", "EndDate" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.PartyRelationship), global::Genie.Grpc.PartyRelationship.Parser, new[]{ "RelatedPartyId", "Relationship", "BeginDate", "EndDate", "PartyRelationshipRoles" }, null, new[]{ typeof(global::Genie.Grpc.PartyRelationship.Types.RelationshipType) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.PartyRelationshipRole), global::Genie.Grpc.PartyRelationshipRole.Parser, new[]{ "Type", "BeginDate", "EndDate" }, null, new[]{ typeof(global::Genie.Grpc.PartyRelationshipRole.Types.RelationshipRole) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.KeyValuePair), global::Genie.Grpc.KeyValuePair.Parser, new[]{ "Key", "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.CosmosIdentifier), global::Genie.Grpc.CosmosIdentifier.Parser, new[]{ "Id", "PartitionKey" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.CosmosBase), global::Genie.Grpc.CosmosBase.Parser, new[]{ "Identifier", "Rid", "Self", "Etag", "Attachments", "Ts", "Ttl", "Created", "Audit" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Genie.Grpc.CosmosAudit), global::Genie.Grpc.CosmosAudit.Parser, new[]{ "Version", "Signature" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
