/*
 * Response with no fields or parsing of its own.
 */
namespace AlroRio
{    
    internal class SetWiegandParametersResponse : Response
    {}
}
