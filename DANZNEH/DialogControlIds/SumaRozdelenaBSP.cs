/// <summary>
/// Carries one total and six further decimal amounts as public fields.
/// </summary>
public class SumaRozdelenaBSP
{
	public decimal Suma;
	public decimal Byty;
	public decimal Stavby;
	public decimal Pozemky;
	public decimal Pes;
	public decimal AutomatyPredajne;
	public decimal AutomatyNevyherne;
}
