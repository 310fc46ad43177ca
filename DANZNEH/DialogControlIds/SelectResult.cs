/*
 * Holds an SQLSelect together with a separate boolean, as public fields.
 */
using VO;

public class SelectResult
{
	public SQLSelect Result;
	public bool ResultLogic;
}
