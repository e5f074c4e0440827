/// <summary>
/// Two uint-backed codes: InvalidResponse is 0 and FileError is 1.
/// </summary>
public enum DefinedErrorType : uint
{
	InvalidResponse, FileError
}
