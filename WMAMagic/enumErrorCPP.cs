namespace WMAMagic
{
	/// <summary>
	/// CPP에서 사용하는 오류값
	/// </summary>
	public enum enumErrorCPP
	{
        /// <summary>
        /// Values are grouped by hundreds and tens (0–3 lyric and attribute presence, 10–13
        /// attribute edits, 40–42 format checks, 70–72 editor setup, 100–135 buffer and object
        /// state), so new codes should stay inside their group.
        /// </summary>
        IllegalIndexAddress = 135,

        RequestAttributeMissMatch = 134,

        IllegalRequestAttributeType = 133,

        IllegalConstructor = 132,

        IllegalBufferAcsess = 131,

        IllegalBufferSize = 130,

        FileNotOpen = 129,

        AlreadyOpen = 128,
        
        FaultHoldBuffer = 101,

        FaultStringCopy = 100,
		
		FaultIWMHeaderInfo = 72,

		FaultFileOpen = 71,

		FaultWMCreateEditor = 70,

		NotSupportContentsType = 42,

		NotSupportTimeFormat = 41,

		/// <summary>
		/// 지정한 파일이 WMA 파일이 아니다.
		/// </summary>
		FileNotWMA = 40,

		/// <summary>
		/// Compared as raw integers, so existing values must not be renumbered.
		/// </summary>
		WriteError = 13,

		FaultDeleteAttribute = 12,
		
		/// <summary>
		/// 갱신 관련 에러
		/// </summary>
		FaultSetAttribute = 11,
		
		/// <summary>
		/// 정보 관련 에러
		/// </summary>
		FaultGetAttribute = 10,

		RequestAttributeNotExist = 3,

        /// <summary>
        /// S-Lyric 크기가 0이다.
        /// </summary>
        SLyricSizeZero = 2,

        /// <summary>
        /// S-Lyric 존재안함
        /// </summary>
        SLyricNotExist = 1,

        /// <summary>
        /// 에러 없이 완벽 성공
        /// </summary>
        NoProblem = 0,
	}
}
