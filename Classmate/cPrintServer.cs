/*
 * Empty base print server: the dialog hook does nothing, PrintPageBody returns -2 and each other
 * print step returns -1.
 */
using XSharp;
using XSharp.VO;
namespace Classmate
{
public class cPrintServer
{
	public virtual void OnPrintDlgShow()
	{
	}
	public virtual int PrintEnd()
	{
	return - 1;
	}
	public virtual int PrintPageBody()
	{
	return - 2;
	}
	public virtual int PrintPageFooter()
	{
	return - 1;
	}
	public virtual int PrintPageHeader()
	{
	return - 1;
	}
	public virtual int PrintSetPage(int nPageNo)
	{
	return - 1;
	}
	public virtual int PrintStart()
	{
	return - 1;
	}
}
}
