namespace Quest.Tuning.Oracle.Inspector
{
}
