<%@ Application Inherits="TurkeyHunts.Global" %>
