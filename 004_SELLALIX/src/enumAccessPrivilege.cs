/*
 * Three access levels numbered from 1, so the default value 0 matches none.
 */
namespace SELLALIX
{
    enum enumAccessPrivilege { Operator = 1, HighAccessLevel = 2, Admin = 3 };
}
