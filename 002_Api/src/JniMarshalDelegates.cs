delegate void _JniMarshal_PPILL_V (nint jnienv, nint klass, int p0, nint p1, nint p2);
delegate void _JniMarshal_PPI_V (nint jnienv, nint klass, int p0);
delegate void _JniMarshal_PPLI_V (nint jnienv, nint klass, nint p0, int p1);
delegate void _JniMarshal_PPLLL_V (nint jnienv, nint klass, nint p0, nint p1, nint p2);
delegate nint _JniMarshal_PPLL_L (nint jnienv, nint klass, nint p0, nint p1);
delegate void _JniMarshal_PPLL_V (nint jnienv, nint klass, nint p0, nint p1);
/// <summary>
/// For example, PPLZ_V is (jnienv, klass, nint reference, bool) returning void.
/// </summary>
delegate void _JniMarshal_PPLZ_V (nint jnienv, nint klass, nint p0, bool p1);
delegate nint _JniMarshal_PPL_L (nint jnienv, nint klass, nint p0);
delegate void _JniMarshal_PPL_V (nint jnienv, nint klass, nint p0);
delegate bool _JniMarshal_PPL_Z (nint jnienv, nint klass, nint p0);
delegate nint _JniMarshal_PPZ_L (nint jnienv, nint klass, bool p0);
delegate int _JniMarshal_PP_I (nint jnienv, nint klass);
delegate nint _JniMarshal_PP_L (nint jnienv, nint klass);
delegate void _JniMarshal_PP_V (nint jnienv, nint klass);
delegate bool _JniMarshal_PP_Z (nint jnienv, nint klass);
