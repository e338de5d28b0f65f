/// <summary>
/// Plain data holder with consumed and refund flags plus kind, payload and time strings.
/// </summary>
public class validateResult{
	
	public bool isConsumed;
	public bool isRefund;
	public string kind;
	public string payload;
	public string time;
}
